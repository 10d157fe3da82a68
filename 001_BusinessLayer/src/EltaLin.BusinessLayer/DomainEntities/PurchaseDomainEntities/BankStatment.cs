/*
 * Holds both a bank statement query and one statement row. Bankname, ReportSearchby and a
 * FromDate/ToDate range hold the selection. The remaining string fields carry a row's date,
 * transaction and code numbers, deposit, withdrawal and balance. Banks pairs Bankid with BankVal
 * to fill BankList.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class BankStatement
    {

        public string Bankname { get; set; }
        public List<Banks> BankList { get; set; }
        public string ReportSearchby { get; set; }
        public List<ReportSearchOption> SearchOptionlist { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Date { get; set; }
        public string TranNo { get; set; }
        public string CCCode { get; set; }
        public string DCACode { get; set; }
        public string No { get; set; }
        /// <summary>
        /// Deposit, WithDraw and Balance are strings, so any arithmetic on them must parse the text
        /// first.
        /// </summary>
        public string Deposit { get; set; }
        public string WithDraw { get; set; }
        public string Balance { get; set; }
        public string Name { get; set; }
    }

    public class Banks
    {
        public string Bankid { get; set; }
        public string BankVal { get; set; }
    }

}
