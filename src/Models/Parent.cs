/*
 * Holds the stored parent record and a transfer shape with the same fields except Password, so
 * anything serialized from ParentDTO never carries the password.
 */
namespace WebApplicationFyp.Models
{
    public class ParentDTO
    {
        public int Pid { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
        public string Email { get; set; }
    }

    public class Parent
    {
        public int Pid { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
