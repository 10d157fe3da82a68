/*
 * A flat data holder whose properties are all strings except Ref_Date. It has no behavior, so
 * whatever code fills it decides every value.
 */
using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
	public class viewcostcenter
	{
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
        public string CC_Type { get; set; }
        public string CC_SubType { get; set; }
        public string Final_Offerno { get; set; }
        public string Final_Offerdate { get; set; }
        public string Ref_No { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset Ref_Date reads as DateTime.MinValue, not null,
        /// while Final_Offerdate beside it stays a plain string.
        /// </summary>
        public DateTime Ref_Date { get; set; }
        public string CC_Phoneno { get; set; }
        public string CC_Inchargename { get; set; }
        public string Address { get; set; }
        public string CC_Incharge_Phno { get; set; }
    }
}
