/*
 * Wraps three stored-procedure calls on the shared Dapper connection of PurchaseDataLayer: a
 * transfer-note search by transaction number and cost center, a bank statement report, and a
 * tax-rate lookup. Each method logs a failure through _logHelper, labelled with its own name, and
 * then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TalvaroTestApplication.Utilities;
using Dapper;
using EltaLin.DataLayer.Data_Entities.PurchaseDataEntities;

namespace EltaLin.DataLayer
{
    public partial class PurchaseDataLayer
    {
        /// <summary>
        /// Both arguments go to spGetSearchListTransactions unchanged. The result is a list, which
        /// is empty when no rows match.
        /// </summary>
        public List<TransferNote> GetSearchListTransactions(string TranNo, string CCCode)
        {
            List<TransferNote> GridData = new List<TransferNote>();
            try
            {
                string sqlQuery = "spGetSearchListTransactions";
                GridData = dapperConnection.Query<TransferNote>(sqlQuery, new { TranNo = TranNo, CCCode = CCCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetSearchListTransactions");
                throw ex;
            }
            return GridData;
        }

        /// <summary>
        /// The bank report procedure takes no parameters.
        /// </summary>
        public List<BankStatement> ViewBankReport()
        {
            List<BankStatement> GridData = new List<BankStatement>();
            try
            {
                string sqlQuery = "spViewBankReport";
                // The command timeout of 3000 seconds is much longer than the default, which
                // allows a slow report query to finish.
                GridData = dapperConnection.Query<BankStatement>(sqlQuery, new { }, commandTimeout: 3000, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "ViewBankReport");
                throw ex;
            }
            return GridData;
        }

        /// <summary>
        /// The rate comes back as text, not as a number.
        /// </summary>
        public string GetTaxRate(string Taxtype)
        {
            string Rate = "";
            try
            {
                string sqlQuery = "spGetTaxRate";
                // QuerySingleOrDefault replaces the empty-string starting value with null when the
                // procedure returns no row, and it throws when the procedure returns more than one
                // row.
                Rate = dapperConnection.QuerySingleOrDefault<string>(sqlQuery, new { Taxtype = Taxtype }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetTaxRate");
                throw ex;
            }
            return Rate;
        }
    }
}
