/*
 * Declares a record of three strings, for type, name and state, with no behaviour.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class AssignAllCCDetails
    {
        public String CCType { get; set; }
        public String CCName { get; set; }
        public String State { get; set; }
    }
}
