/*
 * Reads and records verification decisions for bank deposits, bank-to-bank transfers,
 * miscellaneous payments and cash-book vouchers in a workflow that is driven by role and approval
 * level. Write operations build an Enterprise Library stored-procedure command on _namedDb with
 * the shared _commandTimeOut, run it with ExecuteNonQuery, and return the text that the procedure
 * places in a 500-character output parameter. The outcome therefore reaches callers as a string
 * such as "Submitted" or "Successfull", not as an exception. Read operations use Dapper on
 * dapperConnection, either calling a stored procedure or running inline MySQL against CashBook,
 * and map each column alias onto the entity property of the same name. Readers log failures
 * through _logHelper before rethrowing, while writers rethrow without logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using EltaLin.DataLayer.Data_Entities;
using Dapper;

using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        public string Editdeposit(DepositDetails deposit)
        {
            // The empty start value never reaches the caller, because a successful run overwrites
            // it and a failure rethrows.
            string Result = "";
            try
            {
                
                DbCommand command = _namedDb.GetStoredProcCommand("spVerifyDeposit");
                // Each call builds a fresh command and applies the shared timeout, so a slow
                // verification fails at the same limit as the other writes in this class.
                command.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(command, "@BankID", DbType.Int32, deposit.Id);
                _namedDb.AddInParameter(command, "@AprovalRemarks", DbType.String, deposit.ApprovalRemarks);
                _namedDb.AddInParameter(command, "@Action", DbType.String, deposit.Approvalstatus);
                _namedDb.AddInParameter(command, "@RoleId", DbType.Int32, deposit.RoleID);
                _namedDb.AddInParameter(command, "@Createdby", DbType.String, deposit.Createdby);
                // The output parameter has to be registered before execution, since its value is
                // read back from this same command object once ExecuteNonQuery returns.
                _namedDb.AddOutParameter(command, "@Depositresult", DbType.String, 500);
                _namedDb.ExecuteNonQuery(command);
                {
                    // Both branches return the output text, so the caller gets exactly "Submitted"
                    // on that match and otherwise the procedure's own message. A DBNull output
                    // turns into an empty string through ToString.
                    if (_namedDb.GetParameterValue(command, "@Depositresult").ToString() == "Submitted")
                    {
                        Result = "Submitted";
                    }

                    else
                    {
                        Result = _namedDb.GetParameterValue(command, "@Depositresult").ToString();
                    }
                }
            }

            catch (System.Exception)
            {
                // A bare throw keeps the original stack trace. Unlike the Dapper readers further
                // down, nothing is logged here.
                throw;
            }

            return Result;
        }

        public string Updatedeposit(Deposit deposit )
        {
            string Result = "";
            try
            {
                
                DbCommand command = _namedDb.GetStoredProcCommand("spUpdateDeposit");
                command.CommandTimeout = _commandTimeOut;
                _namedDb.AddInParameter(command, "@CCCode", DbType.String, deposit.Transfer_Cost_Center);
                _namedDb.AddInParameter(command, "@CCAmount", DbType.Decimal, deposit.CC_Amount);
                _namedDb.AddInParameter(command, "@DepositDate", DbType.DateTime, deposit.Transfer_Date);
                _namedDb.AddInParameter(command, "@BankID", DbType.Int32, deposit.Transfer_Bank);
                _namedDb.AddInParameter(command, "@DepositAmount", DbType.Decimal, deposit.Transfer_Amount);
                _namedDb.AddInParameter(command, "@Remarks", DbType.String, deposit.Description);
                _namedDb.AddInParameter(command, "@BankTranID", DbType.Int32, deposit.Id);
                _namedDb.AddInParameter(command, "@RoleId", DbType.Int32, deposit.RoleID);
                _namedDb.AddInParameter(command, "@Createdby", DbType.String, deposit.Createdby);
                _namedDb.AddOutParameter(command, "@UpdateBankDepositStatus", DbType.String, 500);

                _namedDb.ExecuteNonQuery(command);
                {
                    // The success token is compared with this exact spelling. Any other text,
                    // including a differently spelled success, goes to the else branch and is
                    // still handed back unchanged.
                    if (_namedDb.GetParameterValue(command, "@UpdateBankDepositStatus").ToString() == "Successfull")
                    {
                        Result = "Successfull";
                    }

                    else
                    {
                        Result = _namedDb.GetParameterValue(command, "@UpdateBankDepositStatus").ToString();
                    }
                }
   
            }
        
        catch (System.Exception)
        {

            throw;
        }

        return Result;
    }

    /// <summary>
    /// Lists the bank-to-bank transfers shown in the verification grid for one role, with the role
    /// id passed as a string.
    /// </summary>
    public List<BankTransferDetails> GetVerificationbanktobanktransferDetails(string RoleId)
    {

        List<BankTransferDetails> Banktotrans = new List<BankTransferDetails>();

        try
        {
            var a = "spGetAllbanktobanktransferDetailsGrid";
            // In an anonymous type, @RoleId is C#'s verbatim identifier syntax, so both the
            // property and the Dapper parameter are named RoleId. Dapper opens dapperConnection
            // itself if it is closed.
            Banktotrans = dapperConnection.Query<BankTransferDetails>(a, new
            {

                @RoleId = RoleId

            }, commandType: CommandType.StoredProcedure).ToList();

        }

        catch (Exception ex)
        {

            // The failure is logged with the data-layer prefix and a procedure label and then
            // rethrown. The empty list created above is therefore returned only when the query
            // succeeds with no rows.
            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetAllbanktobanktransferDetails");

            throw ex;
        }

        return Banktotrans;
    }
    /// <summary>
    /// Fetches the detail rows of one transfer by reference from spGetAllbanktobanktransferDetails.
    /// The result is a list, empty when nothing matches.
    /// </summary>
    public List<BankTransferDetails> GetVerificationbanktobanktransferbyid(string RefNo)
    {

        List<BankTransferDetails> Banktotrans = new List<BankTransferDetails>();

        try
        {
            var a = "spGetAllbanktobanktransferDetails";
            Banktotrans = dapperConnection.Query<BankTransferDetails>(a, new
            {

                Banktranrefno = RefNo

            }, commandType: CommandType.StoredProcedure).ToList();
        }

        catch (Exception ex)
        {

            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationbanktobanktransferbyid");

            throw ex;
        }

        return Banktotrans;
    }

    /// <summary>
    /// Uses the same procedure and parameter as the detail read but maps the result to BankTransfer
    /// with QuerySingle. QuerySingle throws when the reference matches zero rows or more than one;
    /// that exception is logged and rethrown, so the preset new object is never returned.
    /// </summary>
    public BankTransfer GetReturnbanktransferbyId(string BankTranrefno)
    {

        BankTransfer bank = new BankTransfer();

        try
        {

            var a = "spGetAllbanktobanktransferDetails";
            bank = dapperConnection.QuerySingle<BankTransfer>(a, new
            {

                Banktranrefno = BankTranrefno

            }, commandType: CommandType.StoredProcedure);
        }

        catch (Exception ex)
        {

            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnbanktransferbyId");


            throw ex;
        }

        return bank;
    }

    /// <summary>
    /// Verification write for a bank-to-bank transfer keyed by Refno, which is sent as Int64, so
    /// the reference must be numeric. The result follows the same "Submitted"-or-message rule as
    /// Editdeposit.
    /// </summary>
    public string Editbanktobanktransfer(BankTransferDetails Transfer)
    {
        string Result = "";
        try
        {

            DbCommand command = _namedDb.GetStoredProcCommand("spVerifybanktobankdeposit");
            command.CommandTimeout = _commandTimeOut;
            _namedDb.AddInParameter(command, "@Refno", DbType.Int64, Transfer.Refno);
            _namedDb.AddInParameter(command, "@AprovalRemarks", DbType.String, Transfer.ApprovalRemarks);
            _namedDb.AddInParameter(command, "@Action", DbType.String, Transfer.Approvalstatus);
            _namedDb.AddInParameter(command, "@RoleId", DbType.Int32, Transfer.RoleID);
            _namedDb.AddInParameter(command, "@Createdby", DbType.String, Transfer.Createdby);
            _namedDb.AddOutParameter(command, "@BankDepositresult", DbType.String, 500);
            _namedDb.ExecuteNonQuery(command);
            {
                if (_namedDb.GetParameterValue(command, "@BankDepositresult").ToString() == "Submitted")
                {
                    Result = "Submitted";
                }

                else
                {
                    Result = _namedDb.GetParameterValue(command, "@BankDepositresult").ToString();
                }
            }
        }

        catch (System.Exception)
        {
            throw;
        }

        return Result;
    }

    public string BankTransferReturn(BankTransfer banktransfer)
    {
        string Result = "";
        try
        {
            
            DbCommand command = _namedDb.GetStoredProcCommand("SPBankToBankReturnTransfer");
            command.CommandTimeout = _commandTimeOut;
            _namedDb.AddInParameter(command, "@BankIDFrom", DbType.Int32, banktransfer.From);
            _namedDb.AddInParameter(command, "@BankIDTo", DbType.Int32, banktransfer.To);
            _namedDb.AddInParameter(command, "@Date", DbType.String,banktransfer.Date);
            _namedDb.AddInParameter(command, "@Remarks", DbType.String, banktransfer.Remarks);
            _namedDb.AddInParameter(command, "@Amount", DbType.Decimal, banktransfer.Amount);
            _namedDb.AddInParameter(command, "@BankRefno", DbType.String, banktransfer.Refno);
            _namedDb.AddInParameter(command, "@RoleId", DbType.Int32, banktransfer.RoleID);
            _namedDb.AddInParameter(command, "@Createdby", DbType.String, banktransfer.Createdby);
            _namedDb.AddOutParameter(command, "@UpdateBanktoBankTransferStatus", DbType.String, 500);
            _namedDb.ExecuteNonQuery(command);
            {
                // The success token here is "Successfull", not the "Submitted" used by the verify
                // writes, so callers must compare against the right word for each operation.
                if (_namedDb.GetParameterValue(command, "@UpdateBanktoBankTransferStatus").ToString() == "Successfull")
                {
                    Result = "Successfull";
                }

                else
                {
                    Result = _namedDb.GetParameterValue(command, "@UpdateBanktoBankTransferStatus").ToString();
                }
            }

        }

        catch (System.Exception)
        {

            throw;
        }

        return Result;
    }

    /// <summary>
    /// Lists the miscellaneous payments in the verification grid for one role, passing RoleId the
    /// same way as the bank-transfer grid.
    /// </summary>
    public List<MiscDetails> GetVerificationMiscDetails(string RoleId)
    {

        List<MiscDetails> MiscPayment = new List<MiscDetails>();

        try
        {
            var a = "spGetAllMiscDetailsGrid";
            MiscPayment = dapperConnection.Query<MiscDetails>(a, new
            {

                @RoleId = RoleId

            }, commandType: CommandType.StoredProcedure).ToList();

        }

        catch (Exception ex)
        {

            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "spGetAllMiscDetails");

            throw ex;
        }

        return MiscPayment;
    }
    /// <summary>
    /// Detail read for one miscellaneous reference. Only RefNo is sent, so the procedure runs
    /// without the OpType value that GetReturnmiscbyId adds.
    /// </summary>
    public List<MiscDetails> GetVerificationmiscbyid(string RefNo)
    {

        List<MiscDetails> Misc = new List<MiscDetails>();

        try
        {
            var a = "spGetAllMiscDetails";
            Misc = dapperConnection.Query<MiscDetails>(a, new
            { RefNo = RefNo }, commandType: CommandType.StoredProcedure).ToList();
        }

        catch (Exception ex)
        {

            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationmiscbyid");

            throw ex;
        }

        return Misc;
    }

    /// <summary>
    /// Calls the same procedure as GetVerificationmiscbyid but adds OpType = "Return", and reads
    /// the result with QuerySingle. Zero rows or several rows therefore cause an exception, which
    /// is logged and rethrown.
    /// </summary>
    public Miscellaneous GetReturnmiscbyId(string BankRefno)
    {

        Miscellaneous bank = new Miscellaneous();

        try
        {

            var a = "spGetAllMiscDetails";
            bank = dapperConnection.QuerySingle<Miscellaneous>(a, new
            {
                RefNo = BankRefno,
                OpType = "Return"

            }, commandType: CommandType.StoredProcedure);
        }

        catch (Exception ex)
        {

            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnmiscbyId");


            throw ex;
        }

        return bank;
    }

    /// <summary>
    /// Sends a verification decision for a miscellaneous payment to spVerifymisc, keyed by the
    /// Int64 Refno. It returns "Submitted" or the procedure's message.
    /// </summary>
    public string EditMisc(MiscDetails Misc)
    {
        string Result = "";
        try
        {
            
            DbCommand command = _namedDb.GetStoredProcCommand("spVerifymisc");
            command.CommandTimeout = _commandTimeOut;
            _namedDb.AddInParameter(command, "@Refno", DbType.Int64, Misc.Refno);
            _namedDb.AddInParameter(command, "@AprovalRemarks", DbType.String, Misc.ApprovalRemarks);
            _namedDb.AddInParameter(command, "@Action", DbType.String, Misc.Approvalstatus);
            _namedDb.AddInParameter(command, "@RoleId", DbType.Int32, Misc.RoleID);
            _namedDb.AddInParameter(command, "@Createdby", DbType.String, Misc.Createdby);
            _namedDb.AddOutParameter(command, "@Miscresult", DbType.String, 500);
            _namedDb.ExecuteNonQuery(command);
            {
                if (_namedDb.GetParameterValue(command, "@Miscresult").ToString() == "Submitted")
                {
                    Result = "Submitted";
                }

                else
                {
                    Result = _namedDb.GetParameterValue(command, "@Miscresult").ToString();
                }
            }
        }

        catch (System.Exception)
        {
            throw;
        }

        return Result;
    }
    public string MiscReturn(Miscellaneous misc)
    {
        string Result = "";
        try
        {
            DbCommand command = _namedDb.GetStoredProcCommand("spMiscellineousReturnPayment");
            command.CommandTimeout = _commandTimeOut;
            _namedDb.AddInParameter(command, "@Date", DbType.String, misc.Date);
            _namedDb.AddInParameter(command, "@INTRESTTYPE", DbType.String, misc.Intrest_type);
            _namedDb.AddInParameter(command, "@CLIENTID", DbType.String, misc.clientid);
            _namedDb.AddInParameter(command, "@SUBCLIENTID", DbType.String, misc.Subclient);
            _namedDb.AddInParameter(command, "@CCCODE", DbType.String, misc.Misc_CC_Code);
            _namedDb.AddInParameter(command, "@DCACODE", DbType.String, misc.Misc_DCA_Code);
            _namedDb.AddInParameter(command, "@SDCACODE", DbType.String, misc.Misc_Sub_DCA_Code);
            _namedDb.AddInParameter(command, "@PRINCIPLETOTAL", DbType.Decimal, misc.MiscAmount);
            _namedDb.AddInParameter(command, "@INTCCCODE", DbType.String, misc.MiscDed_CC_Code);
            _namedDb.AddInParameter(command, "@INTDCACODE", DbType.String, misc.MiscDed_DCA_Code);
            _namedDb.AddInParameter(command, "@INTSDCACODE", DbType.String, misc.MiscDed_Sub_DCA_Code);
            _namedDb.AddInParameter(command, "@INTRESTTOTAL", DbType.Decimal, misc.MiscDedAmount);
            _namedDb.AddInParameter(command, "@NAME", DbType.String, misc.Misc_Name);
            _namedDb.AddInParameter(command, "@BANKNAME", DbType.String, misc.MiscBank);
            _namedDb.AddInParameter(command, "@MODEOFPAY", DbType.String, misc.Mode_of_Pay);
            _namedDb.AddInParameter(command, "@NO", DbType.String, misc.Misc_No);
            _namedDb.AddInParameter(command, "@PAYMENTDATE", DbType.DateTime, misc.Misc_Date);
            _namedDb.AddInParameter(command, "@REMARKS", DbType.String, misc.Remarks);
            _namedDb.AddInParameter(command, "@Refno", DbType.Int64, misc.Refno);
            _namedDb.AddInParameter(command, "@RoleId", DbType.Int32, misc.RoleID);
            _namedDb.AddInParameter(command, "@CREATEDBY", DbType.String, misc.CreatedBy);
            _namedDb.AddOutParameter(command, "@MISCPAYMENTRETURNRESULT", DbType.String, 500);
            _namedDb.ExecuteNonQuery(command);
            {
                // The success check uses the "Successfull" spelling. Any other output, including
                // empty text from DBNull, is returned as the result.
                if (_namedDb.GetParameterValue(command, "@MISCPAYMENTRETURNRESULT").ToString() == "Successfull")
                {
                    Result = "Successfull";
                }

                else
                {
                    Result = _namedDb.GetParameterValue(command, "@MISCPAYMENTRETURNRESULT").ToString();
                }
            }
        }

        catch (System.Exception)
        {

            throw;
        }

        return Result;
    }

    /// <summary>
    /// Runs an inline query, not a procedure, narrowed by role, cost centre, DCA code, month and
    /// year, with every argument passed as a string.
    /// </summary>
    public List<GeneralPayablebyCashDetails> GetVerificationgeneralpayablebycashDetails(string Roleid, string cc, string dca, string month, string year)
    {

        List<GeneralPayablebyCashDetails> General = new List<GeneralPayablebyCashDetails>();

        try
        {
            // A row appears only when its status equals one less than the approval level that this
            // role holds for the row's workflow. For example, a role at level 3 sees rows whose
            // status is 2. MONTHNAME returns the full English month name, so @month must be given
            // in that form. Dates come out as day, abbreviated month and year joined by hyphens,
            // and debit is cast to two decimals.
            var a = "select voucherid as Voucherno,REPLACE(DATE_FORMAT(voucherdate,'%d %b %Y'), ' ', '-') as InvoiceDate,paidto as Name,CAST(debit AS DECIMAL(10,2))as Amount,status as ApprovalStatus,cb.DCACode as DCACode,cb.SubDca as SubDCACode  from CashBook cb where VoucherType='General' and Status not in ('Rejected','Approved') and Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=cb.WorkFlowLevelID) and cb.CCCode=@cc and cb.DCACode=@dca and MONTHNAME(voucherDate)=@month and YEAR(voucherDate)=@year";
            // With commandType null, Dapper sends the text as a plain command. The anonymous
            // property names must match the @ placeholders in the SQL.
            General = dapperConnection.Query<GeneralPayablebyCashDetails>(a, new
            {
                Roleid = Roleid,
                cc = cc,
                dca = dca,
                month = month,
                year = year
            }, commandType: null).ToList();

        }

        catch (Exception ex)
        {
            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationgeneralpayablebycashDetails");

            throw ex;
        }

        return General;
    }
    /// <summary>
    /// Returns every General-type cash-book row for one voucher id as a list, which is empty when
    /// none exist. MOID carries the row's WorkFlowLevelID.
    /// </summary>
    public List<GeneralPayablebyCashDetails> GetVerificationgeneralpayablebycashbyid(string Tranno)
    {

        List<GeneralPayablebyCashDetails> General = new List<GeneralPayablebyCashDetails>();

        try
        {
            var a = "select voucherid as Voucherno,CCCode as SelfCCCode,Paid_Against as PaidAgainstCCCode,REPLACE(DATE_FORMAT(voucherdate,'%d %b %Y'), ' ', '-') as InvoiceDate,REPLACE(DATE_FORMAT(VoucherPaidDate,'%d %b %Y'), ' ', '-') as PaymentDate,DCACode,SubDca as SubDCACode,PaidTo as Name,Remarks as Remarks,CAST(debit AS DECIMAL(10,2))as Amount,WorkFlowLevelID as MOID from CashBook where voucherType='General' and VoucherId=@Tranno";

            General = dapperConnection.Query<GeneralPayablebyCashDetails>(a, new
            {
                Tranno = Tranno
            }, commandType: null).ToList();
        }

        catch (Exception ex)
        {
            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationgeneralpayablebycashbyid");

            throw ex;
        }

        return General;
    }

    /// <summary>
    /// Loads one General voucher for editing with QuerySingle, so a missing or repeated voucher id
    /// throws. The GPCash_ aliases match GeneralPayablebyCash, and GPCash_Remarks is taken from
    /// Approvalnote rather than from the Remarks column that the detail read uses.
    /// </summary>
    public GeneralPayablebyCash GetUpdationgeneralpayablebycashbyid(string voucherno)
    {

        GeneralPayablebyCash General = new GeneralPayablebyCash();

        try
        {
            var a = "select voucherid as Voucherno,CCCode as GPCash_CCCode,Paid_Against as PaidAgainstCCCode,REPLACE(DATE_FORMAT(voucherdate,'%d %b %Y'), ' ', '-') as GPCash_Date,REPLACE(DATE_FORMAT(VoucherPaidDate,'%d %b %Y'), ' ', '-') as GPCash_PaidDate,DCACode as GPCash_DCACode,SubDca as GPCash_SDCACode,PaidTo as GPCash_Name,Approvalnote as GPCash_Remarks,CAST(debit AS DECIMAL(10,2))as GPCash_Amount from CashBook where voucherType='General' and VoucherId=@voucherno";
            General = dapperConnection.QuerySingle<GeneralPayablebyCash>(a, new
            {
                voucherno = voucherno
            }, commandType: null);
        }

        catch (Exception ex)
        {
            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUpdationgeneralpayablebycashbyid");

            throw ex;
        }

        return General;
    }
    public string Editgeneralpayablebycash(GeneralPayablebyCashDetails general)
    {
        string Result = "";
        try
        {
            DbCommand command = _namedDb.GetStoredProcCommand("spVerifyGeneralpayablebycash");
            command.CommandTimeout = _commandTimeOut;
            _namedDb.AddInParameter(command, "@VoucherID", DbType.String, general.Voucherno);
            _namedDb.AddInParameter(command, "@AprovalRemarks", DbType.String, general.ApprovalRemarks);
            _namedDb.AddInParameter(command, "@Action", DbType.String, general.Approvalstatus);
            _namedDb.AddInParameter(command, "@Role", DbType.Int32, general.RoleID);
            _namedDb.AddInParameter(command, "@Createdby", DbType.String, general.Createdby);
            _namedDb.AddInParameter(command, "@UId", DbType.Int32, general.UID);
            _namedDb.AddOutParameter(command, "@Generalresult", DbType.String, 500);
            _namedDb.ExecuteNonQuery(command);
            {
                if (_namedDb.GetParameterValue(command, "@Generalresult").ToString() == "Submitted")
                {
                    Result = "Submitted";
                }

                else
                {
                    Result = _namedDb.GetParameterValue(command, "@Generalresult").ToString();
                }
            }
        }

        catch (System.Exception)
        {
            throw;
        }

        return Result;
    }

    
    /// <summary>
    /// Lists cross-cost-centre cash transfers awaiting this role. It uses the same
    /// status-equals-previous-level filter as the general payable grid, but has no cost centre, DCA
    /// or date filters.
    /// </summary>
    public List<CCCashTransferDetails> GetVerificationcccashtransferDetails(string RoleId)
    {

        List<CCCashTransferDetails> Misc = new List<CCCashTransferDetails>();

        try
        {
            var a = "select voucherid as Voucherno,REPLACE(DATE_FORMAT(voucherdate,'%d %b %Y'), ' ', '-') as InvoiceDate,Paid_Against as PaidAgainstCCCode,CAST(debit AS DECIMAL(10,2))as Amount,status as ApprovalStatus from CashBook cb where VoucherType='CCTransfer' and Status not in ('Approved','Rejected')and Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=cb.WorkFlowLevelID)";
            Misc = dapperConnection.Query<CCCashTransferDetails>(a, new
            {
                RoleId = RoleId
            }, commandType: null).ToList();

        }

        catch (Exception ex)
        {
            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationcccashtransferDetails");

            throw ex;
        }

        return Misc;
    }
    /// <summary>
    /// Detail read for one CCTransfer voucher. The two inner joins to Cost_Center drop the row when
    /// either the own code or Paid_Against has no matching cost centre.
    /// </summary>
    public List<CCCashTransferDetails> GetVerificationcccashtransferbyid(string Tranno)
    {

        List<CCCashTransferDetails> cc = new List<CCCashTransferDetails>();

        try
        {
            // CONCAT produces "code , name" for both the own and the other cost centre. In MySQL a
            // NULL name makes the whole value NULL.
            var a = "select voucherid as Voucherno,CCCode as SelfCCCode,Paid_Against as PaidAgainstCCCode,REPLACE(DATE_FORMAT(voucherdate,'%d %b %Y'), ' ', '-') as InvoiceDate,REPLACE(DATE_FORMAT(VoucherPaidDate,'%d %b %Y'), ' ', '-') as PaymentDate,DCACode,SubDca as SubDCACode,PaidTo as Name,Remarks as Remarks,CAST(debit AS DECIMAL(10,2))as Amount,cb.WorkFlowLevelId as MOID,CONCAT(cb.CCCode,' , ',cc.CC_Name)as SelfCCCodename,CONCAT(cb.Paid_Against,' , ',ccc.CC_Name)as OtherCCCodename from CashBook cb join Cost_Center cc on cc.CC_Code=cb.CCCode join Cost_Center ccc on cb.Paid_Against=ccc.CC_Code where voucherType='CCTransfer' and VoucherId=@Tranno";
            cc = dapperConnection.Query<CCCashTransferDetails>(a, new
            {
                Tranno = Tranno
            }, commandType: null).ToList();
        }

        catch (Exception ex)
        {
            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationcccashtransferbyid");

            throw ex;
        }

        return cc;
    }

    /// <summary>
    /// Loads one CCTransfer voucher into CCCashTransfer with QuerySingle, mapping CCCode to
    /// GPSessionCCCode and Paid_Against to CashTransferCCCode. If an inner join removes the row,
    /// zero rows come back and QuerySingle throws.
    /// </summary>
    public CCCashTransfer GetUpdationcccashtransferbyid(string voucherno)
    {

        CCCashTransfer cc = new CCCashTransfer();

        try
        {
            var a = "select voucherid as Voucherno,CCCode as GPSessionCCCode,Paid_Against as CashTransferCCCode,REPLACE(DATE_FORMAT(voucherdate,'%d %b %Y'), ' ', '-') as CCTransferDate,Remarks as CCTransferRemarks,CAST(debit AS DECIMAL(10,2))as CCTransferAmount,CONCAT(cb.CCCode,' , ',cc.CC_Name)as SelfCCCodename,CONCAT(cb.Paid_Against,' , ',ccc.CC_Name)as OtherCCCodename  from CashBook cb join Cost_Center cc on cc.CC_Code=cb.CCCode join Cost_Center ccc on cb.Paid_Against=ccc.CC_Code where voucherType='CCTransfer' and VoucherId=@voucherno";

            cc = dapperConnection.QuerySingle<CCCashTransfer>(a, new
            {
                voucherno = voucherno
            }, commandType: null);
        }

        catch (Exception ex)
        {
            _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUpdationcccashtransferbyid");

            throw ex;
        }

        return cc;
    }
}
}
