namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System;
    using System.Data.Common;
    using System.Collections.Generic;
    using EltaLin.BusinessLayer.DomainEntities;

    #endregion

    #region DomainEntities

    /// <summary>
    /// Holds a main amount (MiscAmount with its CC, DCA and sub DCA codes), a second group of
    /// MiscDed_ members with matching codes, and Misc_final_Amount. No total is derived here. For
    /// example, MiscAmount 1000 and MiscDedAmount 100 leave Misc_final_Amount at 0 until it is
    /// assigned. Misc_Date (DateTime) and PaymentDate (string) carry the same summary text, and
    /// nothing keeps them in step. BankID (int) and MiscBank (string) are also separate. Each code
    /// has a matching _CodeVal member that is filled on its own.
    /// </summary>
    public class Miscellaneous
    {
        /// <summary>
        /// Date
        /// </summary>
      
        public string Date { get; set; }
        /// <summary>
        /// inttype
        /// </summary>

        public string Intrest_type { get; set; }
        /// <summary>
        /// client
        /// </summary>

        public string clientid { get; set; }
        /// <summary>
        /// subclient
        /// </summary>

        public string Subclient { get; set; }
        /// <summary>
        /// miscCcCode
        /// </summary>

        public string Misc_CC_Code { get; set; }
        /// <summary>
        /// miscdcacode
        /// </summary>

        public string Misc_DCA_Code { get; set; }
        /// <summary>
        /// subdcacode
        /// </summary>

        public string Misc_Sub_DCA_Code { get; set; }
        /// <summary>
        /// amount
        /// </summary>

        public decimal MiscAmount { get; set; }

        /// <summary>
        /// dedcccode
        /// </summary>
        public string MiscDed_CC_Code { get; set; }
        /// <summary>
        /// deddcacode
        /// </summary>

        public string MiscDed_DCA_Code { get; set; }
        /// <summary>
        /// dededcacode
        /// </summary>

        public string MiscDed_Sub_DCA_Code { get; set; }
        /// <summary>
        /// dedamount
        /// </summary>

        public decimal MiscDedAmount { get; set; }
        /// <summary>
        /// name
        /// </summary>
        public string Misc_Name { get; set; }

        /// <summary>
        /// bank
        /// </summary>
        public string MiscBank { get; set; }
        /// <summary>
        /// modeofpay
        /// </summary>
        public string Mode_of_Pay { get; set; }
        /// <summary>
        /// no
        /// </summary>
        public string Misc_No { get; set; }
        /// <summary>
        /// paymentdate
        /// </summary>
        public DateTime Misc_Date { get; set; }

        /// <summary>
        /// remarks
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// finalamount
        /// </summary>

        public decimal Misc_final_Amount { get; set; }

        /// <summary>
        /// Createdby
        /// </summary>

        public string CreatedBy { get; set; }

        /// <summary>
        /// ApprovalStatus
        /// </summary>

        public string ApprovalStatus { get; set; }

        /// <summary>
        /// Role Id
        /// </summary>
        
        public int RoleID { get; set; }

        /// <summary>
        /// Reference no
        /// </summary>

        public string Refno { get; set; }

        /// <summary>
        /// Status
        /// </summary>

        public string Status { get; set; }

        /// <summary>
        /// misccccodename
        /// </summary>

        public string Misc_CC_CodeVal { get; set; }
        /// <summary>
        /// miscdcacode
        /// </summary>

        public string Misc_DCA_CodeVal { get; set; }
        /// <summary>
        /// subdcacode
        /// </summary>

        public string Misc_Sub_DCA_CodeVal { get; set; }
        /// <summary>
        /// dedcccodename
        /// </summary>
        public string MiscDed_CC_CodeVal { get; set; }
        /// <summary>
        /// deddcacode
        /// </summary>

        public string MiscDed_DCA_CodeVal { get; set; }
        /// <summary>
        /// dededcacode
        /// </summary>

        public string MiscDed_Sub_DCA_CodeVal { get; set; }



        /// <summary>
        /// clientname
        /// </summary>

        public string ClientIdVAL { get; set; }
        /// <summary>
        /// subclient name
        /// </summary>

        public string SubClientIdVAL { get; set; }


        /// <summary>
        /// BankID
        /// </summary>

        public int BankID { get; set; }

        /// <summary>
        /// paymentdate
        /// </summary>

        public string PaymentDate { get; set; }
        /// <summary>
        /// intresttypes
        /// </summary>

        public List<Misc_IntrestTypes> MiscIntrestTypesList { get; set; }
    }
    #endregion

    #region DomainEntities

    /// <summary>
    /// Member names differ from Miscellaneous, for example MiscIntCCCode against Misc_CC_Code and
    /// Name against Misc_Name. Any copy between the two types must map members one by one, because
    /// copying by name fills little. Amount is a string here while MiscIntAmount and MiscDedAmount
    /// are decimal, so moving the value needs parsing.
    /// </summary>
    public class MiscDetails
    {
        /// <summary>
        /// Refno
        /// </summary>
   
        public string Refno { get; set; }

        /// <summary>
        /// Date
        /// </summary>
  
        public string InvoiceDate { get; set; }
        /// <summary>
        /// client
        /// </summary>

        public string clientid { get; set; }
        /// <summary>
        /// subclient
        /// </summary>

        public string Subclient { get; set; }
        /// <summary>
        /// cccode
        /// </summary>

        public string MiscIntCCCode { get; set; }
        /// <summary>
        /// dcacode
        /// </summary>

        public string MiscIntDCACode { get; set; }
        /// <summary>
        /// sdca
        /// </summary>

        public string MiscIntSubDCACode { get; set; }
        /// <summary>
        /// amount
        /// </summary>

        public decimal MiscIntAmount { get; set; }
        /// <summary>
        /// cccode
        /// </summary>
        public string MiscDedCCCode { get; set; }
        /// <summary>
        /// dcacode
        /// </summary>

        public string MiscDedDCACode { get; set; }
        /// <summary>
        /// sdcacode
        /// </summary>

        public string MiscDedSubDCACode { get; set; }
        /// <summary>
        /// amount
        /// </summary>

        public decimal MiscDedAmount { get; set; }
        /// <summary>
        /// name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// bank
        /// </summary>
        public string Bank { get; set; }
        /// <summary>
        /// modeofpay
        /// </summary>
        public string ModeofPay { get; set; }
        /// <summary>
        /// no
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// paymentdate
        /// </summary>
        public string PaymentDate { get; set; }
        /// <summary>
        /// remarks
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// amount
        /// </summary>

        public string Amount { get; set; }
        /// <summary>
        /// approvalstatus
        /// </summary>

        public string Approvalstatus { get; set; }
        /// <summary>
        /// Approvalremarks
        /// </summary>

        public string ApprovalRemarks { get; set; }
        /// <summary>
        /// Role Id
        /// </summary>

        public int RoleID { get; set; }
        /// <summary>
        /// Createdby
        /// </summary>

        public string Createdby { get; set; }

        /// <summary>
        /// Status
        /// </summary>

        public string Status { get; set; }
        /// <summary>
        /// An int, so it reads as 0 until assigned; it has no counterpart in Miscellaneous.
        /// </summary>
        public int MOID { get; set; }




    }

    /// <summary>
    /// Entity for Misc_IntrestTypes
    /// </summary>
    public class Misc_IntrestTypes
    {
        /// <summary>
        /// Type
        /// </summary>
      
        public string Type { get; set; }

        /// <summary>
        /// Type Desc 
        /// </summary>
       
        public string Type_Desc { get; set; }
    }


    #endregion
}
