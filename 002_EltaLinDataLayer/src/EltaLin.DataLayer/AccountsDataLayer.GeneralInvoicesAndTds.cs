/*
 * Reads and writes accounting data for cash vouchers, TDS names and their rate setup, general
 * invoices, and bank or cash payments made against those invoices. Reads use the shared
 * dapperConnection, mostly calling stored procedures and sometimes running inline SQL, and map the
 * rows onto entity classes. Writes use the Enterprise Library Database in _namedDb: they bind
 * input parameters, run the procedure, then read back one string output parameter that reports the
 * outcome. Invoices pass through create, verify and approve, then list-with-balance, pay and
 * approve-payment steps, each handled by its own method here. Read failures are logged through
 * _logHelper and rethrown, while write failures are rethrown without logging.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Calls spGetCashVoucherprint with the voucher id and maps the single returned row onto a
        /// PrintCashVoucher. QuerySingleOrDefault returns null when no row comes back, so the empty
        /// object made first is replaced and the caller receives null. More than one row throws,
        /// and that exception is logged and rethrown.
        /// </summary>
        public PrintCashVoucher PrintCashVoucher(string Vid)
{
            PrintCashVoucher  voucher = new PrintCashVoucher();
            try
            {
                var queryName = "spGetCashVoucherprint";
                voucher = dapperConnection.QuerySingleOrDefault<PrintCashVoucher>(queryName, new { Vid = Vid }, null, null, CommandType.StoredProcedure);
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "PrintCashVoucher");
                throw cc;
            }
            return voucher;
        }

        /// <summary>
        /// Reports whether any employee records exist by counting EmpRefno in Empolyeeinfo. A count
        /// above zero gives "Exist" and zero gives "NotExist", so callers must compare against
        /// these exact strings. COUNT on a column skips nulls, so rows whose EmpRefno is null are
        /// not counted.
        /// </summary>
        public string CheckReportToForFirstUser()
        {
            string Exist = "";
            try
            {
                var queryName = "Select Count(EmpRefno) from Empolyeeinfo";
                // A null command type lets Dapper run the statement as plain text, and
                // QuerySingleOrDefault<int> yields 0 if no row were returned.
                int Count = dapperConnection.QuerySingleOrDefault<int>(queryName, null, null, null, null);
                if (Count > 0)
                {
                    Exist = "Exist";
                }
                else
                {
                    Exist = "NotExist";
                }
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetCreditedPortionForLeave");
                throw cc;
            }
            return Exist;
        }

        /// <summary>
        /// Returns every row from spGetTDSNames. The true argument is Dapper's buffered flag, so
        /// all rows are read into memory before ToList copies them. An empty result gives an empty
        /// list, not null.
        /// </summary>
        public List<TDSNames> GetTDSNames()
        {
            List<TDSNames> collection = new List<TDSNames>();
            try
            {
                var queryName = "spGetTDSNames";
                collection = dapperConnection.Query<TDSNames>(queryName, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetTDSNames");
                throw cc;
            }
            return collection;
        }
        /// <summary>
        /// Returns the DCA rows offered for TDS setup from GetTDSDCANames, buffered in the same
        /// way. An empty result gives an empty list.
        /// </summary>
        public List<TDSDCAs> GetTDSDCANames()
        {
            List<TDSDCAs> collection = new List<TDSDCAs>();
            try
            {
                var queryName = "GetTDSDCANames";
                collection = dapperConnection.Query<TDSDCAs>(queryName, null, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetTDSNames");
                throw cc;
            }
            return collection;
        }
        /// <summary>
        /// Returns the sub-DCA rows that GetTDSSDCANames selects for the given code, which is
        /// usually a DCA code picked from GetTDSDCANames. A null code is sent to the procedure as a
        /// database null.
        /// </summary>
        public List<TDSSDCAs> GetTDSSDCANames(string code)
        {
            List<TDSSDCAs> collection = new List<TDSSDCAs>();
            try
            {
                var queryName = "GetTDSSDCANames";
                collection = dapperConnection.Query<TDSSDCAs>(queryName, new { code = code }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetTDSNames");
                throw cc;
            }
            return collection;
        }
        public string SaveTDSName(TDSConfigure Cat)
        {
            string returnStatus = "";
            try
            {
                Database _db = this._namedDb;
                DbCommand cmd1 = _db.GetStoredProcCommand("spInsertTDSName");
                cmd1.CommandTimeout = this._commandTimeOut;
                _db.AddInParameter(cmd1, "@TdsName", DbType.String, Cat.AddTdsName);
                _db.AddInParameter(cmd1, "@TdsCode", DbType.String, Cat.AddTdscode);
                _db.AddOutParameter(cmd1, "@AddTDSNameResult", DbType.String, 500);
                _db.ExecuteNonQuery(cmd1);
                if (_db.GetParameterValue(cmd1, "@AddTDSNameResult").ToString() == "Submited")
                {
                    returnStatus = "Submited";
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd1, "@AddTDSNameResult").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }
        /// <summary>
        /// Returns the rows for the TDS configuration grid that spGetTDSConfigDetailsGrid selects
        /// for the given code.
        /// </summary>
        public List<TDSConfigure> GetTDSConfigdetails(string code)
        {
            List<TDSConfigure> collection = new List<TDSConfigure>();
            try
            {
                var queryName = "spGetTDSConfigDetailsGrid";
                collection = dapperConnection.Query<TDSConfigure>(queryName, new { code = code }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetTDSConfigdetails");
                throw cc;
            }
            return collection;
        }

        public string SaveTDSConfigDetails(TDSConfigure plc)
        {
            string returnStatus = "";
            try
            {

                Database _db = this._namedDb;
                DbCommand cmd1 = _db.GetStoredProcCommand("spSaveTDSConfigDetails");
                cmd1.CommandTimeout = this._commandTimeOut;
                _db.AddInParameter(cmd1, "@TDSnameid", DbType.String, plc.TdsNames);
                _db.AddInParameter(cmd1, "@DCACode", DbType.String, plc.DCACode);
                _db.AddInParameter(cmd1, "@SDCACode", DbType.String, plc.SDCACode);
                // The effective-from date is bound as DateTime here, while the invoice and payment
                // methods pass their dates as strings.
                _db.AddInParameter(cmd1, "@WEFDate", DbType.DateTime, plc.TDSDate);
                // Both rates are bound as strings, so their numeric format is whatever the caller
                // put in the entity, and the procedure does the conversion.
                _db.AddInParameter(cmd1, "@HUFRate", DbType.String, plc.HUFRate);
                _db.AddInParameter(cmd1, "@OtherRate", DbType.String, plc.OtherRate);
                _db.AddInParameter(cmd1, "@Createdby", DbType.String, plc.Createdby);
                _db.AddOutParameter(cmd1, "@AddCCDLStatus", DbType.String,200);
                _db.ExecuteNonQuery(cmd1);
                if (_db.GetParameterValue(cmd1, "@AddCCDLStatus").ToString() == "Successfull")
                {
                    returnStatus = "Successfull";
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd1, "@AddCCDLStatus").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }

        /// <summary>
        /// Creates a general invoice from the cost center, DCA, credit and debit sub-DCAs, amount,
        /// date and name, tagged with the creator and role. The status output can carry extra text
        /// after a '$'. For example, "Submited$X" splits into "Submited" and "X", and only the
        /// first part is tested. The full string is returned in either case, so callers can split
        /// off whatever follows the '$' themselves.
        /// </summary>
        public string InsertGeneralInvoice(GeneralInvoiceCreation InvData)
        {
            string returnStatus = "";
            try
            {
                Database _db = this._namedDb;
                DbCommand cmd = _db.GetStoredProcCommand("spInsertGeneralInvoice");
                cmd.CommandTimeout = this._commandTimeOut;
                _db.AddInParameter(cmd, "@CCCode", DbType.String, InvData.CostCenter);
                _db.AddInParameter(cmd, "@DcaCode", DbType.String, InvData.DCACode);
                _db.AddInParameter(cmd, "@CreditSubDca", DbType.String, InvData.CreditSubDca);
                _db.AddInParameter(cmd, "@DebitSubDca", DbType.String, InvData.DebitSubDca);
                _db.AddInParameter(cmd, "@Remarks", DbType.String, InvData.Remarks);
                _db.AddInParameter(cmd, "@Amount", DbType.Decimal, InvData.InvoiceAmount);
                // The date is sent as the caller's string, so the procedure must be able to parse
                // whatever format the client used.
                _db.AddInParameter(cmd, "@Date", DbType.String, InvData.InvoiceDate);
                _db.AddInParameter(cmd, "@Name", DbType.String, InvData.Name);
                _db.AddInParameter(cmd, "@Createdby", DbType.String, InvData.Createdby);
                _db.AddInParameter(cmd, "@Roleid", DbType.Int32, InvData.RoleId);
                _db.AddOutParameter(cmd, "@AddStatus", DbType.String, 500);
                _db.ExecuteNonQuery(cmd);
                if (_db.GetParameterValue(cmd, "@AddStatus").ToString().Split('$')[0] == "Submited")
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddStatus").ToString();
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddStatus").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }
        /// <summary>
        /// Lists general invoices waiting for the given role to act. An invoice qualifies when its
        /// Status is neither 'Approved' nor 'Rejected' and equals one less than the LevelOfApproval
        /// that WorkFlowLevels assigns this role for the invoice's WorkFlowLevelId. For example, a
        /// role configured at level 2 sees invoices whose Status is 1.
        /// </summary>
        public List<GeneralInvoiceCreation> GetVerificationGeneralInvoice(int Roleid)
        {
            List<GeneralInvoiceCreation> collection = new List<GeneralInvoiceCreation>();
            try
            {
               // The cost center is shown as "code,name" and the amount is cast to two decimals.
               // DATE_FORMAT with '%d %b %Y' gives day, short month name and year separated by
               // spaces, and REPLACE turns those spaces into hyphens for display.
               var queryName = @"Select Id,InvoiceNo,CONCAT(CCCode,',',CC_Name) CostCenter,CAST(Amount AS DECIMAL(18,2))InvoiceAmount,REPLACE(DATE_FORMAT(InvoiceDate,'%d %b %Y'), ' ', '-')  InvoiceDate,g.Status Status from GeneralInvoices g 
                                            join Cost_Center cc on cc.CC_Code=g.CCCode
                                            where  g.Status 
                                            not in ('Approved','Rejected')  and g.Status in 
                                            (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=g.WorkFlowLevelId)";
                // The role id is sent as a string and compared by the database against UserRoleID.
                // A role with no WorkFlowLevels row matches nothing and yields an empty list.
                collection = dapperConnection.Query<GeneralInvoiceCreation>(queryName, new { Roleid = Roleid.ToString() }, null, true, null, null).AsList();
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetVerificationDCABudgets");
                throw cc;
            }
            return collection;
        }
        /// <summary>
        /// Loads one general invoice through spGetGeneralInvoicebyNo. Unlike the OrDefault calls
        /// elsewhere, QuerySingle throws when the procedure returns no row or more than one, and
        /// that exception is logged and rethrown.
        /// </summary>
        public GeneralInvoiceCreation GetGeneralInvoicebyNo(Int64 InvNo )
        {
            GeneralInvoiceCreation inv = new GeneralInvoiceCreation();
            try
            {
                var queryName = "spGetGeneralInvoicebyNo";
                inv = dapperConnection.QuerySingle<GeneralInvoiceCreation>(queryName, new { InvNo = InvNo }, null, null, CommandType.StoredProcedure);

            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetGeneralInvoicebyNo");
                throw cc;
            }
            return inv;
        }
        public string ApproveGeneralInvoice(GeneralInvoiceCreation InvData)
        {
            string returnStatus = "";
            try
            {
                Database _db = this._namedDb;
                DbCommand cmd  = _db.GetStoredProcCommand("spApproveGeneralInvoice");
                cmd.CommandTimeout = this._commandTimeOut;
                _db.AddInParameter(cmd, "@InvoiceNo", DbType.String, InvData.InvoiceNo);
                _db.AddInParameter(cmd, "@CCCode", DbType.String, InvData.CostCenter);
                _db.AddInParameter(cmd, "@DcaCode", DbType.String, InvData.DCACode);
                _db.AddInParameter(cmd, "@Amount", DbType.Decimal, InvData.InvoiceAmount);
                _db.AddInParameter(cmd, "@Date", DbType.String, InvData.InvoiceDate);
                _db.AddInParameter(cmd, "@Action", DbType.String, InvData.Action);
                _db.AddInParameter(cmd, "@Notes", DbType.String, InvData.ApprovalNote);
                _db.AddInParameter(cmd, "@Roleid", DbType.Int32, InvData.RoleId);
                _db.AddInParameter(cmd, "@Createdby", DbType.String, InvData.Createdby);
                _db.AddOutParameter(cmd, "@AddStatus", DbType.String, 100);
                _db.ExecuteNonQuery(cmd);
                string sucess = "Submited";
                if (_db.GetParameterValue(cmd, "@AddStatus").ToString() == sucess)
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddStatus").ToString();
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddStatus").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }
        /// <summary>
        /// Builds the payment access for a role. spGetGeneralInvAcess supplies the access row,
        /// including the BankAccess and CashAccess flags. When a row exists, the list of open,
        /// approved cost centers is attached to it. When no row exists, an object with both flags
        /// false is returned, so callers never receive null.
        /// </summary>
        public InvPaymentAccess GetGeneralInvPayAccess(int Roleid,int Userid)
        {
            InvPaymentAccess access = new InvPaymentAccess();
            List<CostCenter> collection = new List<CostCenter>();
            try
            {
                var queryName = "spGetGeneralInvAcess";
                access = dapperConnection.QuerySingleOrDefault<InvPaymentAccess>(queryName, new { Roleid = Roleid }, null, null, CommandType.StoredProcedure);
                if(access!=null)
                {
                    // GROUP BY collapses duplicate code and name pairs, and CONCAT builds a "code
                    // , name" label. In the ordering, the first key sets 'CCC' apart from the
                    // other codes. The second key sorts the rest by the number after "CC-" cast to
                    // an integer, so "CC-2" comes before "CC-10", where a plain text sort would
                    // reverse them.
                    var queryName2 = @"Select CC_Code,CONCAT(CC_Code,' , ',CC_Name) CC_Name from Cost_Center where   CC_Status='Open' and Status='Approved'  
				                        GROUP by CC_Code,CC_Name ORDER BY CASE WHEN CC_Code='CCC' THEN CC_Code end ASC ,CASE WHEN CC_Code!='CCC' 
				                        THEN CAST(REPLACE(CC_Code,'CC-','') AS SIGNED) END ASC";
                    // The empty anonymous object means the query takes no parameters, so every
                    // role that has an access row gets the same cost center list.
                    collection = dapperConnection.Query<CostCenter>(queryName2, new { }, null, true, null, CommandType.Text).ToList();
                    access.UserCCList = collection;
                }
                else
                {
                    access = new InvPaymentAccess() { BankAccess = false, CashAccess = false };
                }
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetGeneralInvPayAccess");
                throw cc;
            }
            return access;
        }
        /// <summary>
        /// Lists approved general invoices for a cost center that still have a Balance above zero,
        /// so they can be picked for payment. Each is labeled "Name(InvoiceNo)", and DISTINCT
        /// removes repeated rows. A null CCCode is replaced with an empty string, which matches
        /// only invoices stored with an empty cost center code.
        /// </summary>
        public List<GeneralInvoiceCreation> GetGeneralInvoice(string CCCode)
        {
            List<GeneralInvoiceCreation> collection = new List<GeneralInvoiceCreation>();
            try
            {
                var queryName = @"Select distinct InvoiceNo,CONCAT(Name,'(',CAST(InvoiceNo as char(50)),')') Name from GeneralInvoices where CCCode=@CCCode and Balance>0 and Status='Approved'";
                collection = dapperConnection.Query<GeneralInvoiceCreation>(queryName, new { CCCode = CCCode ?? "" }, null, true, null, null).AsList();
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetGeneralInvoice");
                throw cc;
            }
            return collection;
        }
        public string SaveGenInvBankPayment(GeneralInvoicePayment InvData)
        {
            string returnStatus = "";
            try
            {
                Database _db = this._namedDb;
                DbCommand cmd = _db.GetStoredProcCommand("spInsertGenInvBankPayment");
                cmd.CommandTimeout = this._commandTimeOut;
                _db.AddInParameter(cmd, "@InvNo", DbType.String, InvData.InvoiceNo);
                _db.AddInParameter(cmd, "@CCCode", DbType.String, InvData.OtherCC);
                _db.AddInParameter(cmd, "@BankId", DbType.Int32, InvData.BankId);
                _db.AddInParameter(cmd, "@ModeOfPay", DbType.String, InvData.Modeofpay);
                _db.AddInParameter(cmd, "@Payamount", DbType.Decimal, InvData.TransactionAmount);
                _db.AddInParameter(cmd, "@Description", DbType.String, InvData.Remarks);
                _db.AddInParameter(cmd, "@PaymentNo", DbType.String, InvData.TransactionNo);
                _db.AddInParameter(cmd, "@PayDate", DbType.String, InvData.TransactionDate);
                _db.AddInParameter(cmd, "@Createdby", DbType.String, InvData.Createdby);
                _db.AddInParameter(cmd, "@Roleid", DbType.Int32, InvData.RoleId);
                _db.AddOutParameter(cmd, "@AddSucess", DbType.String, 500);
                _db.ExecuteNonQuery(cmd);
                if (_db.GetParameterValue(cmd, "@AddSucess").ToString().Split('$')[0] == "Submited")
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddSucess").ToString();
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddSucess").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }
        public string SaveGenInvCashPayment(GeneralInvoicePayment InvData)
        {
            string returnStatus = "";
            try
            {
                Database _db = this._namedDb;
                DbCommand cmd = _db.GetStoredProcCommand("spInsertGenInvCashPayment");
                cmd.CommandTimeout = this._commandTimeOut;
                // The invoice number is bound as Int64 here, while the bank payment and approval
                // methods bind it as a string.
                _db.AddInParameter(cmd, "@InvNo", DbType.Int64, InvData.InvoiceNo);
                _db.AddInParameter(cmd, "@TransactionMode", DbType.String, InvData.TransactionMode);
                _db.AddInParameter(cmd, "@SelfCC", DbType.String, InvData.SelfCC);
                _db.AddInParameter(cmd, "@OtherCC", DbType.String, InvData.OtherCC);
                _db.AddInParameter(cmd, "@Date", DbType.String, InvData.InvoiceDate);
                _db.AddInParameter(cmd, "@PaidDate", DbType.String, InvData.PaidDate);
                _db.AddInParameter(cmd, "@AccountHead", DbType.String, InvData.CashDCACode);
                _db.AddInParameter(cmd, "@SubAccountHead", DbType.String, InvData.CashSubDca);
                _db.AddInParameter(cmd, "@Name", DbType.String, InvData.Name);
                _db.AddInParameter(cmd, "@Remarks", DbType.String, InvData.Remarks);
                _db.AddInParameter(cmd, "@Amount", DbType.Decimal, InvData.TransactionAmount);
                _db.AddInParameter(cmd, "@Createdby", DbType.String, InvData.Createdby);
                _db.AddInParameter(cmd, "@Roleid", DbType.Int32, InvData.RoleId);
                _db.AddOutParameter(cmd, "@AddCashPaymentStatus", DbType.String, 500);
                _db.ExecuteNonQuery(cmd);
                if (_db.GetParameterValue(cmd, "@AddCashPaymentStatus").ToString().Split('$')[0] == "Submited")
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddCashPaymentStatus").ToString();
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd, "@AddCashPaymentStatus").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }
        public string ApproveGenInvBankPayment(GeneralInvoicePayment InvData)
        {
            string returnStatus = "";
            try
            {
                Database _db = this._namedDb;
                DbCommand cmd = _db.GetStoredProcCommand("spApproveGenInvBankPayment");
                cmd.CommandTimeout = this._commandTimeOut;
                _db.AddInParameter(cmd, "@InvoiceNo", DbType.String, InvData.InvoiceNo);
                _db.AddInParameter(cmd, "@CCCode", DbType.String, InvData.OtherCC);
                _db.AddInParameter(cmd, "@Amount", DbType.Decimal, InvData.TransactionAmount);
                _db.AddInParameter(cmd, "@BankId", DbType.Int32, InvData.BankId);
                _db.AddInParameter(cmd, "@TranNo", DbType.String, InvData.TransactionRefNo);
                _db.AddInParameter(cmd, "@Action", DbType.String, InvData.Action);
                _db.AddInParameter(cmd, "@Note", DbType.String, InvData.ApprovalNote);
                _db.AddInParameter(cmd, "@Roleid", DbType.Int32, InvData.RoleId);
                _db.AddInParameter(cmd, "@Createdby", DbType.String, InvData.Createdby);
                _db.AddOutParameter(cmd, "@ApproveStatus", DbType.String, 100);
                _db.ExecuteNonQuery(cmd);
                string sucess = "Submited";
                if (_db.GetParameterValue(cmd, "@ApproveStatus").ToString() == sucess)
                {
                    returnStatus = _db.GetParameterValue(cmd, "@ApproveStatus").ToString();
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd, "@ApproveStatus").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }
        public string ApproveGenInvCashPayment(GeneralInvoicePayment InvData)
        {
            string returnStatus = "";
            try
            {
                Database _db = this._namedDb;
                DbCommand cmd = _db.GetStoredProcCommand("spApproveGenInvCashPayment");
                cmd.CommandTimeout = this._commandTimeOut;
                _db.AddInParameter(cmd, "@InvoiceNo", DbType.String, InvData.InvoiceNo);
                _db.AddInParameter(cmd, "@SelfCC", DbType.String, InvData.SelfCC);
                _db.AddInParameter(cmd, "@OtherCC", DbType.String, InvData.OtherCC);
                _db.AddInParameter(cmd, "@Date", DbType.String, InvData.InvoiceDate);
                _db.AddInParameter(cmd, "@Amount", DbType.Decimal, InvData.TransactionAmount);
                _db.AddInParameter(cmd, "@Note", DbType.String, InvData.ApprovalNote);
                _db.AddInParameter(cmd, "@TranNo", DbType.String, InvData.TransactionRefNo);
                // OtherCC being null selects "Self Debit", and any non-null value selects "Debit
                // From Other CC". The procedure receives one of these two fixed strings.
                if (InvData.OtherCC == null)
                {
                    _db.AddInParameter(cmd, "@TransactionMode", DbType.String,"Self Debit");
                }
                else
                {
                    _db.AddInParameter(cmd, "@TransactionMode", DbType.String,"Debit From Other CC");
                }
                _db.AddInParameter(cmd, "@Roleid", DbType.Int32, InvData.RoleId);
                _db.AddInParameter(cmd, "@Action", DbType.String, InvData.Action);
                _db.AddInParameter(cmd, "@Createdby", DbType.String, InvData.Createdby);
                _db.AddOutParameter(cmd, "@ApproveStatus", DbType.String, 100);
                _db.ExecuteNonQuery(cmd);
                string sucess = "Submited";
                if (_db.GetParameterValue(cmd, "@ApproveStatus").ToString() == sucess)
                {
                    returnStatus = _db.GetParameterValue(cmd, "@ApproveStatus").ToString();
                }
                else
                {
                    returnStatus = _db.GetParameterValue(cmd, "@ApproveStatus").ToString();
                }
            }
            catch (Exception cc)
            {
                throw cc;
            }
            return returnStatus;
        }
        /// <summary>
        /// Lists the general invoice payments that spGetVerificationGenInvPay reports as waiting
        /// for the given role. An empty result gives an empty list.
        /// </summary>
        public List<GeneralInvoicePayment> GetVerificationGenInvPay(int RoleId)
        {
            List<GeneralInvoicePayment> collection = new List<GeneralInvoicePayment>();
            try
            {
                var queryName = "spGetVerificationGenInvPay";
                collection = dapperConnection.Query<GeneralInvoicePayment>(queryName, new { RoleId = RoleId }, null, true, null, CommandType.StoredProcedure).ToList();
            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetCCAmountsNew");
                throw cc;
            }
            return collection;
        }
        /// <summary>
        /// Loads one payment by its reference number, passing Type through to spGetGenInvPayByRefno
        /// along with Refno. When no row matches, QuerySingleOrDefault returns null, which replaces
        /// the empty object created first. More than one row throws, and that exception is logged
        /// and rethrown.
        /// </summary>
        public GeneralInvoicePayment GetGenInvPayByRefno(string Refno,string Type)
        {
            GeneralInvoicePayment pay = new GeneralInvoicePayment();
            try
            {
                var queryName = "spGetGenInvPayByRefno";
                pay = dapperConnection.QuerySingleOrDefault<GeneralInvoicePayment>(queryName, new { Refno=Refno,Type=Type }, null, null, CommandType.StoredProcedure);

            }
            catch (Exception cc)
            {
                this._logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, cc, "0", _dataLayer + "GetGeneralInvoicebyNo");
                throw cc;
            }
            return pay;
        }
    }
}
