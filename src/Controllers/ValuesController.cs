/*
 * Manages Children over Web API. Reads project Child rows into ChildDTO, leaving out the
 * navigation collections. Post, Put and Delete edit Child entities and commit through the context
 * created for each controller instance.
 */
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
            // Filters on Cid, and an unknown id yields an empty list rather than an error.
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
            // Duplicates are detected by Number, and when one exists nothing is added or saved.
            Child child = db.Children.FirstOrDefault(x => x.Number.Equals(c.Number));
            if(child == null)
                {
                db.Children.Add(c);
                db.SaveChanges();
            }
            
        }

        public void Put(int id, Child c)
        {
            // Looks up by primary key and overwrites Name, Number and Status. Pid is kept, so a
            // child cannot move to another parent through this call.
            Child child = db.Children.Find(id);
            child.Name = c.Name;
            child.Number = c.Number;
            child.Status = c.Status;

            db.SaveChanges();

        }

        public void Delete(int id)
        {
            Child child = db.Children.Find(id);
            db.Children.Remove(child);
            db.SaveChanges();
        }
    }
}
