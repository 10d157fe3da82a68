/*
 * Holds one closing setting: a level id, an as-on DateTime, a bool flag and two string fields,
 * with no logic.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class ClosingDetails
    {
        public int WorkFlowLevelId { get; set; }
        public DateTime ClosingAsOnDate { get; set; }
        public bool NotificationStatus { get; set; }
        public string ClosingFor { get; set; }
        public string ClosingTypeId { get; set; }
    }
}
