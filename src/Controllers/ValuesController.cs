using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Data.Entity;
using System.Web;
using System.Web.Http;
using WebApplicationFyp.Models;
using Newtonsoft.Json;

namespace WebApplicationFyp.Controllers
{
    public class ValuesController : ApiController
    {
        Database1Entities db = new Database1Entities();
        public IQueryable<ChildDTO> Get()
        {
            return db.Children.Select(x =>
            new ChildDTO() {
                
                Name = x.Name,
                Cid =x.Cid,
                Pid = x.Pid,
                Number = x.Number,
                Status = x.Status });
           
        }


        public IQueryable<ChildDTO> GetChild(int id)
        {
            return db.Children.Where(x => x.Cid == id).Select(x =>
            new ChildDTO()
            {
                Name = x.Name,
                Cid = x.Cid,
                Pid = x.Pid,
                Number = x.Number,
                Status = x.Status
            });
        }

         public void Post(Child c)
        {
            Child children = db.Children.FirstOrDefault(x => x.Number.Equals(c.Number));
            if(children == null)
                {
                db.Children.Add(c);
                db.SaveChanges();
            }
            
        }

        public void Put(int id, Child c)
        {
            Child children = db.Children.Find(id);
            children.Name = c.Name;
            children.Number = c.Number;
            children.Status = c.Status;

            db.SaveChanges();

        }

        public void Delete(int id)
        {
            Child children = db.Children.Find(id);
            db.Children.Remove(children);
            db.SaveChanges();
        }
    }
}
