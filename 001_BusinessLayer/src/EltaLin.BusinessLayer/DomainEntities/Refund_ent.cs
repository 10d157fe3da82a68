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
    /// Carries a main refund amount with its CC, DCA and sub DCA codes, an interest amount
    /// (RefIntAmount) with its own codes, and Refund_final_Amount. The final amount is not computed
    /// here. For example, Amount 1000 and RefIntAmount 50 leave Refund_final_Amount at 0 until it
    /// is assigned. Date is a string while Refpayment_Date is a DateTime that defaults to
    /// DateTime.MinValue. RefCreatedby and Createdby are two separate members, so setting one
    /// leaves the other null.
    /// </summary>
    public class Refund
    {
        /// <summary>
        /// Date
        /// </summary>
      

        public string Date { get; set; }
        /// <summary>
        /// paymentcategory
        /// </summary>

        public string paymentcategory { get; set; }
        /// <summary>
        /// RefundType
        /// </summary>

        public string RefundType { get; set; }
        /// <summary>
        /// Fdrno
        /// </summary>

        public string Fdrno { get; set; }

        /// <summary>
        /// CCCode
        /// </summary>

        public string Refund_CC_Code { get; set; }
        /// <summary>
        /// DCACode
        /// </summary>

        public string Refund_DCA_Code { get; set; }
        /// <summary>
        /// SubDCACode
        /// </summary>

        public string Refund_Sub_DCA_Code { get; set; }
        /// <summary>
        /// Amount
        /// </summary>

        public decimal Amount { get; set; }

        /// <summary>
        /// interest CCCode
        /// </summary>

        public string RefIntCC { get; set; }

        /// <summary>
        /// interest DCACode
        /// </summary>

        public string RefIntDCA { get; set; }

        /// <summary>
        /// interest SubDCACode
        /// </summary>

        public string RefIntSDCA { get; set; }
        
        /// <summary>
        /// interest Amount
        /// </summary>

        public decimal RefIntAmount { get; set; }

        /// <summary>
        /// Paid to Name
        /// </summary>

        public string Refund_Name { get; set; }

        /// <summary>
        /// Bank Names
        /// </summary>

        public string Bank { get; set; }

        /// <summary>
        /// Type of payment
        /// </summary>

        public string Mode_of_Pay { get; set; }

        /// <summary>
        /// Number
        /// </summary>

        public string Refund_No { get; set; }

        /// <summary>
        /// Latest date
        /// </summary>

        public DateTime Refpayment_Date { get; set; }

        /// <summary>
        /// Remarks
        /// </summary>

        public string Remarks { get; set; }

        /// <summary>
        /// total amount
        /// </summary>

        public decimal Refund_final_Amount { get; set; }
        /// <summary>
        /// Createdby
        /// </summary>

        public string RefCreatedby { get; set; }
        /// <summary>
        /// ApprovalStatus
        /// </summary>

        public string ApprovalStatus { get; set; }

        /// <summary>
        /// Role Id
        /// </summary>
        
        public int RoleID { get; set; }

        /// <summary>
        /// Createdby
        /// </summary>

        public string Createdby { get; set; }
        /// <summary>
        /// Refund no
        /// </summary>

        public string Refno { get; set; }
        /// <summary>
        /// Status
        /// </summary>

        public string Status { get; set; }

        /// <summary>
        /// RefundCCccode
        /// </summary>

        public string Refund_CC_CodeVal { get; set; }

        /// <summary>
        /// DCACode
        /// </summary>

        public string Refund_DCA_CodeVal { get; set; }

        /// <summary>
        /// SubDCACodename
        /// </summary>

        public string Refund_Sub_DCA_CodeVal { get; set; }

        /// <summary>
        /// RefundCCccode Int
        /// </summary>

        public string Refund_CC_CodeValINT { get; set; }

        /// <summary>
        /// DCACode Int
        /// </summary>

        public string Refund_DCA_CodeValINT { get; set; }

        /// <summary>
        /// SubDCACode Int
        /// </summary>

        public string Refund_Sub_DCA_CodeValINT { get; set; }

        /// <summary>
        /// Bank Id
        /// </summary>

        public int BankID { get; set; }
        /// <summary>
        /// Null until assigned. Each element pairs a PaymentCatId string with a PaymentCatName
        /// string, and nothing here checks that the ids are unique.
        /// </summary>
        public List<RefundpaymentType> RefundTransactionType { get; set; }
    }

    #endregion
    #region DomainEntities

    /// <summary>
    /// Has both RefAmount and Amount, while Refund has Amount but no RefAmount. Copying members by
    /// name from a Refund fills Amount and leaves RefAmount at 0. Dates here are strings, unlike
    /// Refund.Refpayment_Date.
    /// </summary>
    public class RefundDetails
    {
        /// <summary>
        /// Refno
        /// </summary>
   
        public string Refno { get; set; }

        /// <summary>
        /// Date
        /// </summary>
  
        public string Date { get; set; }
        /// <summary>
        /// Payment category
        /// </summary>

        public string paymentcategory { get; set; }
        /// <summary>
        /// RefundType
        /// </summary>

        public string RefundType { get; set; }
        /// <summary>
        /// cccode
        /// </summary>

        public string Refund_CC_Code { get; set; }
        /// <summary>
        /// dcacode
        /// </summary>

        public string Refund_DCA_Code { get; set; }
        /// <summary>
        /// sdca
        /// </summary>

        public string Refund_Sub_DCA_Code { get; set; }

        /// <summary>
        /// refamount
        /// </summary>

        public decimal RefAmount { get; set; }
           
            /// <summary>
            /// interest CCCode
            /// </summary>

            public string RefIntCC { get; set; }

        /// <summary>
        /// interest DCACome
        /// </summary>

        public string RefIntDCA { get; set; }

        /// <summary>
        /// /interest SDCA
        /// </summary>

        public string RefIntSDCA { get; set; }

        /// <summary>
        /// interest amount
        /// </summary>
        /// 
       
        
        public decimal RefIntAmount { get; set; }

      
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

        public decimal Amount { get; set; }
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
        /// An int that stays 0 when not set, and Refund has no matching member.
        /// </summary>
        public int MOID { get; set; }




    }

    /// <summary>
    /// Entity for Refund payment type
    /// </summary>
    public class RefundpaymentType
    {
        /// <summary>
        /// Payment Category Id
        /// </summary>

        public string PaymentCatId { get; set; }

        /// <summary>
        /// Payment Category Name
        /// </summary>

        public string PaymentCatName { get; set; }
    }


    #endregion
}
