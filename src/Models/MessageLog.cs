/*
 * A model type whose only member is an integer Id.
 */
namespace WebApplicationFyp.Models
{
    public class MessageLog
    {
        public int Id { get; set; }
    }
}
