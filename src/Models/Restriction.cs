/*
 * Restriction is the stored entity, linked to its child through Cid. RestrictDTO carries the same
 * three fields without the Child link.
 */
namespace WebApplicationFyp.Models
{
    public class RestrictDTO
    {

        public int Id { get; set; }
        public int Cid { get; set; }
        public string RestrictedArea { get; set; }
    }

    public class Restriction
    {
        public int Id { get; set; }
        public int Cid { get; set; }
        public string RestrictedArea { get; set; }
    
        public virtual Child Child { get; set; }
    }
}
