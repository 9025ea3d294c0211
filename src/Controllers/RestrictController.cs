/*
 * Manages child restrictions over Web API. Reads project rows into RestrictDTO. New restrictions
 * are attached through their owning Child, and every write commits with SaveChanges.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using WebApplicationFyp.Models;


namespace WebApplicationFyp.Controllers
{
    public class RestrictController : ApiController
    {

        Database1Entities db = new Database1Entities();
        public IQueryable<RestrictDTO> Get(int id)
        {
            // Filters on Cid, not on the restriction's Id, so one call returns every restriction
            // of that child.
            return db.Restrictions.Where(x => x.Cid == id).Select(x =>
            new RestrictDTO()
            { Cid = x.Cid, Id = x.Id, RestrictedArea = x.RestrictedArea });
        }

        public IQueryable<RestrictDTO> Get()
        {
            return db.Restrictions.Select(x =>
            new RestrictDTO()
            { Cid = x.Cid , Id= x.Id , RestrictedArea = x.RestrictedArea });
        }


        public void Post(Restriction m)
         {
            // A restriction whose Cid matches no child is never added, and the SaveChanges below
            // then commits nothing.
            Child child = db.Children.Find(m.Cid);
            if (child != null)
            {
                child.Restrictions.Add(m);
                
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Only RestrictedArea changes, taken as a raw string from the request body.
        /// </summary>
        public void Put(int id, [FromBody] string value)
        {
            Restriction restriction = db.Restrictions.Find(id);
            restriction.RestrictedArea = value;
            db.SaveChanges();
        }

        public void Delete(int id)
        {
            Restriction restriction = db.Restrictions.Find(id);
            db.Restrictions.Remove(restriction);
            db.SaveChanges();
        }
    }
}
