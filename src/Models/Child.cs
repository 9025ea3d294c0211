/*
 * Entity for a child row, tied to one Parent through Pid and linked to its call logs, locations,
 * message logs and restrictions.
 */
namespace WebApplicationFyp.Models
{
    using System.Collections.Generic;
    
    
    public class Child
    {
        /// <summary>
        /// Every collection starts as an empty set, so callers can Add related rows to a new Child
        /// without a null check.
        /// </summary>
        public Child()
        {
            this.CallLogs = new HashSet<CallLog>();
            this.Locations = new HashSet<Location>();
            this.MessageLogs = new HashSet<MessageLog>();
            this.Restrictions = new HashSet<Restriction>();
        }

        public int Cid { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public int Pid { get; set; }
        public string Status { get; set; }
    
        public virtual ICollection<CallLog> CallLogs { get; set; }
        public virtual Parent Parent { get; set; }
        public virtual ICollection<Location> Locations { get; set; }
        public virtual ICollection<MessageLog> MessageLogs { get; set; }
        public virtual ICollection<Restriction> Restrictions { get; set; }
    }
}
