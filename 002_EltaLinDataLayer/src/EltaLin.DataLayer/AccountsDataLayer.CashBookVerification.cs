/*
 * Read queries for cash book voucher verification that list General vouchers not yet Rejected or
 * Approved whose Status sits exactly one step below an approval level held by the caller's role.
 * GetVerifyCostCenter returns the approved cost centers that have such vouchers. GetAllCashDCAs
 * narrows to one cost center code and returns its approved account heads. Both run through
 * dapperConnection, log any failure with the method name and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Dapper;
using System.Linq;
using EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {

        public List<VerifyCostCenter> GetVerifyCostCenter(string Rid)
        {
            List<VerifyCostCenter> objCashFlow = new List<VerifyCostCenter>();
            try
            {
                #region Query

                // A voucher with Status 2 matches a role whose WorkFlowLevels row for that
                // voucher's workflow has LevelOfApproval 3. The second ORDER BY key strips the
                // 'CC-' prefix so codes sort as numbers, e.g. CC-2 before CC-10, while 'CCC' is
                // kept out of that numeric cast.
                string qry = "select CCCode as CCCode," +
                                "CONCAT(CCCode,' , ',CC_Name) as CCNAME " +
                                "from CashBook cb join Cost_Center cc on cc.CC_Code=cb.CCCode " +
                                "where VoucherType='General' and cb.Status not in ('Rejected','Approved') and cb.Status in " +
                                "(select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Rid and MasterOperationID=cb.WorkFlowLevelID) " +
                                "and cc.Status='Approved'  GROUP by CCCode,CC_Name ORDER BY CASE WHEN CCCode='CCC' THEN CCCode end ASC " +
                                ",CASE WHEN CCCode!='CCC' THEN CAST(REPLACE(CCCode,'CC-','') AS SIGNED) END ASC";

                #endregion

                // Dapper binds @Rid from the anonymous object's property name, so renaming the
                // parameter breaks the query.
                objCashFlow = dapperConnection.Query<VerifyCostCenter>(qry, new { Rid }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerifyCostCenter");

                throw ex;
            }

            return objCashFlow;
        }
        public List<VerifyAccountHead> GetAllCashDCAs(string cc, string Roleid)
        {
            string qry = "";
            List<VerifyAccountHead> lstDetails = new List<VerifyAccountHead>();
            try
            {
                #region Query
                // DISTINCT collapses the one row per voucher that the join yields into one row per
                // account head.
                qry += "select distinct cb.DCACode as DCACode," +
                        "CONCAT(cb.DCACode,' , ',DCAName) as DCAName " +
                        "from CashBook cb join DCA cc on cc.DCACode = cb.DCACode " +
                         "where VoucherType = 'General' and cb.Status not in ('Rejected', 'Approved') " +
                         "and cb.Status in  (select LevelOfApproval - 1 from WorkFlowLevels where UserRoleID = @Roleid " +
                        "and MasterOperationID = cb.WorkFlowLevelID) and cc.Status = 'Approved' and cb.CCCode = @cc";
                #endregion
                // Property names Roleid and cc must match @Roleid and @cc in the query text.
                lstDetails = dapperConnection.Query<VerifyAccountHead>(qry, new { Roleid, cc }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, string.Empty, UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllCashDCAs");
                throw ex;
            }
            return lstDetails;
        }
    }

}
