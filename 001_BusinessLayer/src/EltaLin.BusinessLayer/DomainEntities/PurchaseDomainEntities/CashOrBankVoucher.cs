/*
 * Carries a cash voucher search (CCCode with a FromDate/ToDate range) together with one voucher
 * row: code, dates, remarks, FromCC/ToCC, amount and status. CVCCCodes supplies CCid/CCVal pairs
 * for CashVoucherCCList.
 */
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities
{
    public class CashVoucher
    {
        public string CCCode { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }

        public string VoucherCode { get; set; }
        public string VoucherDate { get; set; }
        public string VoucherPaidDate { get; set; }
        public string Remarks { get; set; }
        public string FromCC { get; set; }

        public string ToCC { get; set; }

        public string Amount { get; set; }
        public string Status { get; set; }
        public List<CVCCCodes> CashVoucherCCList { get; set; }
        public string Rid { get; set; }
    }

    public class CVCCCodes
    {
        public string CCid { get; set; }
        public string CCVal { get; set; }
    }
}
