/*
 * A model type whose only member is an integer Id.
 */
namespace WebApplicationFyp.Models
{
    public class CallLog
    {
        public int Id { get; set; }
    }
}
