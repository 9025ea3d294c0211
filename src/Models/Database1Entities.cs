/*
 * Entity Framework context exposing parent, child and restriction sets. It reads its connection
 * from the named Database1Entities setting and declares Pid and Cid as the parent and child keys.
 */
namespace WebApplicationFyp.Models
{
    using System.Data.Entity;

    public class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }

        public virtual DbSet<Parent> Parents { get; set; }
        public virtual DbSet<Child> Children { get; set; }
        public virtual DbSet<Restriction> Restrictions { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Parent>().HasKey(x => x.Pid);
            modelBuilder.Entity<Child>().HasKey(x => x.Cid);
        }
    }
}
