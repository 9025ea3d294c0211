/*
 * Flat child data for API responses, without the Parent link or related collections.
 */
using System.Web;

namespace WebApplicationFyp.Models
{
    public class ChildDTO
    {
        public int Cid { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public int Pid { get; set; }
        public string Status { get; set; }

    }
}
