/*
 * Serves the Parents table as a Web API. Reads project each row into a ParentDTO with only Name,
 * Pid, Number and Email. Post, Put and Delete change Parent entities and commit them with
 * SaveChanges.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using WebApplicationFyp.Models;

namespace WebApplicationFyp.Controllers
{
    public class ParentController : ApiController
    {
        /// <summary>
        /// Each controller instance has one context, and a returned IQueryable only runs against it
        /// when the response enumerates it.
        /// </summary>
        Database1Entities db = new Database1Entities();
        public IQueryable<ParentDTO> Get()
        {
            return db.Parents.Select(x => new ParentDTO() {
                Name =x.Name,
                Pid =x.Pid,
                Number =x.Number,
                Email =x.Email });
        }

        /// <summary>
        /// Matches on Number rather than Pid, so id 5 returns the parents whose Number is 5, or an
        /// empty list if none match.
        /// </summary>
        public IQueryable<ParentDTO> Get(int id)
        {
            return db.Parents.Where(x => x.Number == id).Select(x =>
            new ParentDTO()
            {
                Name = x.Name,
                Pid = x.Pid,
                Number = x.Number,
                Email = x.Email
            });
        }

        public void Post(Parent p)
        {
            // If a parent with the same Number exists, nothing is added or saved.
            Parent parent = db.Parents.FirstOrDefault(x => x.Number == p.Number);
            if (parent == null)
            {
                db.Parents.Add(p);
                db.SaveChanges();
            }
        }

        public void Put(int id, Parent p)
        {
            // Looks up by primary key and overwrites Email, Password, Name and Number, leaving Pid
            // unchanged.
            Parent parent = db.Parents.Find(id);
            parent.Email = p.Email;
            parent.Password = p.Password;
            parent.Name = p.Name;
            parent.Number = p.Number;

            db.SaveChanges();

        }

        public void Delete(int id)
        {
            Parent parent = db.Parents.Find(id);
            db.Parents.Remove(parent);
            db.SaveChanges();
        }
    }
}
