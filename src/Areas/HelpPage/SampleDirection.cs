using System.Web;

namespace WebApplicationFyp.Areas.HelpPage
{
    /// <summary>
    /// Indicates whether the sample is used for request or response
    /// </summary>
    public enum SampleDirection
    {
        /// <summary>
        /// Request marks a sample sent by the client; Response, one returned.
        /// </summary>
        Request,
        Response
    }
}
