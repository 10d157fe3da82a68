/*
 * Reads and writes refund, cheque-book, cost-centre cash transfer and DCA records, and looks up
 * approval statuses and menu items for a role. Writes go through the Enterprise Library `Database`
 * in `_namedDb`: each builds a stored-procedure command with `_commandTimeOut`, binds the entity's
 * fields as input parameters, runs it, and returns the text the procedure puts in one output
 * parameter. Reads go through Dapper on `dapperConnection`, mapping result columns onto entity
 * properties by name; their failures are logged with `_logHelper` under `_dataLayer` plus the
 * method name and then rethrown. The verification queries show a role only the rows whose status
 * is one step below that role's approval level, and the edit methods send that role's action and
 * remarks.
 */
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Dapper;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region EDITCCCash
        /// <summary>
        /// Sends an approval action for one cash transfer, named by `Voucherno`, to
        /// `spVerifyCCCashTranfer` and returns the procedure's status text. When that text is
        /// "Submitted" that literal is returned; any other text is returned unchanged, so the
        /// caller sees the procedure's own message.
        /// </summary>
        public string EditCCCashTransfer(CCCashTransferDetails Tran)
        {
            String result = "";
            try
            {

                Database dBase = _namedDb;


                // The command is built fresh on each call, so no parameters carry over between
                // calls.
                DbCommand dbCommand = dBase.GetStoredProcCommand("spVerifyCCCashTranfer");
                dbCommand.CommandTimeout = _commandTimeOut;

                dBase.AddInParameter(dbCommand, "@VoucherID", DbType.String, Tran.Voucherno);
                dBase.AddInParameter(dbCommand, "@AprovalRemarks", DbType.String, Tran.ApprovalRemarks);
                dBase.AddInParameter(dbCommand, "@Action", DbType.String, Tran.Approvalstatus);
                dBase.AddInParameter(dbCommand, "@Role", DbType.Int32, Tran.RoleID);
                dBase.AddInParameter(dbCommand, "@Createdby", DbType.String, Tran.Createdby);
                dBase.AddInParameter(dbCommand, "@UId", DbType.Int32, Tran.UID);
                // The output parameter is sized to 500 characters; a longer message from the
                // procedure would not fit in it.
                dBase.AddOutParameter(dbCommand, "@CCCashtransferresult", DbType.String, 500);

                dBase.ExecuteNonQuery(dbCommand);
                // The output value is read only after `ExecuteNonQuery`, because the procedure
                // fills it during execution.
                if (dBase.GetParameterValue(dbCommand, "CCCashtransferresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = dBase.GetParameterValue(dbCommand, "CCCashtransferresult").ToString();
                }

            }
            catch (Exception ex)
            {
                // Write methods do not log; the exception is rethrown to the caller straight away.
                throw ex;
            }
            return result;
        }
        #endregion

        #region SaveRefund
        /// <summary>
        /// Records a refund payment through `spRefundPayment` and returns its status text, with
        /// "Successfull" (spelled as the procedure sends it) marking success. The entity supplies
        /// two coded amounts, the Principle set and the Int set, each with its own CC, DCA and SDCA
        /// codes, plus a separate total in `Refund_final_Amount`.
        /// </summary>
        public string SaveRefund(Refund Ref)
        {
            string result = "";
            try
            {
                Database dBase = _namedDb;
                DbCommand dbCommand = dBase.GetStoredProcCommand("spRefundPayment");
                dbCommand.CommandTimeout = _commandTimeOut;
                // `@Date` is sent as text, while `@PaymentDate` further down is sent as a
                // `DateTime`.
                dBase.AddInParameter(dbCommand, "@Date", DbType.String, Ref.Date);
                dBase.AddInParameter(dbCommand, "@PaymentCategory", DbType.String, Ref.paymentcategory);
                dBase.AddInParameter(dbCommand, "@PrincipleCCCode", DbType.String, Ref.Refund_CC_Code);
                dBase.AddInParameter(dbCommand, "@PrincipleDCACode", DbType.String, Ref.Refund_DCA_Code);
                dBase.AddInParameter(dbCommand, "@PrincipleSDCACode", DbType.String, Ref.Refund_Sub_DCA_Code);
                dBase.AddInParameter(dbCommand, "@PrincipleAmount", DbType.Decimal, Ref.Amount);
                dBase.AddInParameter(dbCommand, "@IntCCCode", DbType.String, Ref.RefIntCC);
                dBase.AddInParameter(dbCommand, "@IntDca", DbType.String, Ref.RefIntDCA);
                dBase.AddInParameter(dbCommand, "@IntSDCA", DbType.String, Ref.RefIntSDCA);
                dBase.AddInParameter(dbCommand, "@IntAmount", DbType.Decimal, Ref.RefIntAmount);
                dBase.AddInParameter(dbCommand, "@Name", DbType.String, Ref.Refund_Name);
                // `@BankId` is bound as a string taken from `Ref.Bank`.
                dBase.AddInParameter(dbCommand, "@BankId", DbType.String, Ref.Bank);
                dBase.AddInParameter(dbCommand, "@ModeofPay", DbType.String, Ref.Mode_of_Pay);
                dBase.AddInParameter(dbCommand, "@No", DbType.String, Ref.Refund_No);
                dBase.AddInParameter(dbCommand, "@PaymentDate", DbType.DateTime, Ref.Refpayment_Date);
                dBase.AddInParameter(dbCommand, "@Remarks", DbType.String, Ref.Remarks);
                dBase.AddInParameter(dbCommand, "@TotalAmount", DbType.Decimal, Ref.Refund_final_Amount);
                // This insert path takes the creator from `RefCreatedby`; `RefundReturn` uses
                // `Createdby` instead.
                dBase.AddInParameter(dbCommand, "@CreatedBy", DbType.String, Ref.RefCreatedby);
                dBase.AddInParameter(dbCommand, "@Roleid", DbType.Int32, Ref.RoleID);
                dBase.AddOutParameter(dbCommand, "@RefPaymentResult", DbType.String, 500);

                dBase.ExecuteNonQuery(dbCommand);
                // The comparison is exact and case-sensitive, so any other wording from the
                // procedure falls through to the else branch and is returned as it is.
                if (dBase.GetParameterValue(dbCommand, "@RefPaymentResult").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = dBase.GetParameterValue(dbCommand, "@RefPaymentResult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region GetRefundAuthDetails
        /// <summary>
        /// Lists the refunds that `spGetAllRefundDetailsGrid` returns for the given role id, one
        /// `RefundDetails` per row. Columns are matched to properties by name, and properties with
        /// no matching column keep their default values.
        /// </summary>
        public List<RefundDetails> GetVerificationRefundDetails(string RoleId)
        {

            List<RefundDetails> RefundList = new List<RefundDetails>();
            try
            {

                string sql = @"spGetAllRefundDetailsGrid";
                // Dapper turns each property of the anonymous object into a procedure parameter
                // with the same name, so renaming `RoleId` here renames the parameter the
                // procedure receives.
                var param = new { RoleId = RoleId };
                RefundList = dapperConnection.Query<RefundDetails>(sql, param, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationRefundDetails");
                throw ex;
            }
            return RefundList;


        }
        #endregion

        #region GetRefundAuthbyId
        /// <summary>
        /// Loads the rows of one refund from `spGetAllRefundDetails` by reference number. A list is
        /// returned, so zero rows give an empty list and several rows are all kept.
        /// </summary>
        public List<RefundDetails> GetVerificationrefundbyid(string Refno)
        {
            List<RefundDetails> GetRefundbyIdlist = new List<RefundDetails>();
            try
            {
                string sql = @"spGetAllRefundDetails";
                var param = new { Refno = Refno };
                GetRefundbyIdlist = dapperConnection.Query<RefundDetails>(sql, param, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationrefundbyid");
                throw ex;
            }
            return GetRefundbyIdlist;

        }
        #endregion


        #region GetReturnrefundbyId
        /// <summary>
        /// Loads one refund from the same procedure as `GetVerificationrefundbyid`, with an added
        /// `Type` of "Return" so the procedure can give its return-specific result.
        /// </summary>
        public Refund GetReturnrefundbyId(string BankRefno)
        {
            Refund GetRefundbyIdlist = new Refund();
            try
            {
                string sql = @"spGetAllRefundDetails";
                var param = new { Refno = BankRefno, Type = "Return" };
                // `QuerySingle` throws when the procedure returns no row or more than one row, so
                // a missing or duplicated reference ends up in the catch block and is logged
                // there.
                GetRefundbyIdlist = dapperConnection.QuerySingle<Refund>(sql, param, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnwithdrawbyId");
                throw ex;
            }
            return GetRefundbyIdlist;

        }
        #endregion

        #region EditRefund
        /// <summary>
        /// Sends an approval action for one refund to `spVerifyrefund` and returns the procedure's
        /// status text, with "Submitted" marking success.
        /// </summary>
        public string EditRefund(RefundDetails Ref)
        {
            String result = "";
            try
            {

                Database dBase = _namedDb;


                DbCommand dbCommand = dBase.GetStoredProcCommand("spVerifyrefund");
                dbCommand.CommandTimeout = _commandTimeOut;

                // The reference number is bound as a 64-bit integer, so `Refno` must hold a value
                // that fits in that range.
                dBase.AddInParameter(dbCommand, "@Refno", DbType.Int64, Ref.Refno);
                dBase.AddInParameter(dbCommand, "@AprovalRemarks", DbType.String, Ref.ApprovalRemarks);
                dBase.AddInParameter(dbCommand, "@Action", DbType.String, Ref.Approvalstatus);
                dBase.AddInParameter(dbCommand, "@RoleId", DbType.Int32, Ref.RoleID);
                dBase.AddInParameter(dbCommand, "@Createdby", DbType.String, Ref.Createdby);
                dBase.AddOutParameter(dbCommand, "@Refundresult", DbType.String, 500);

                dBase.ExecuteNonQuery(dbCommand);
                if (dBase.GetParameterValue(dbCommand, "@Refundresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = dBase.GetParameterValue(dbCommand, "@Refundresult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion



        #region RefundReturn
        /// <summary>
        /// Sends a refund back to `spUpdateRefundReturnPayment` with the same payment fields as
        /// `SaveRefund`, plus the existing `Refno`, the role and the creator. It returns the
        /// procedure's status text, with "Successfull" marking success.
        /// </summary>
        public string RefundReturn(Refund Ref)
        {
            string result = "";
            try
            {
                Database dBase = _namedDb;

                DbCommand dbCommand = dBase.GetStoredProcCommand("spUpdateRefundReturnPayment");
                dbCommand.CommandTimeout = _commandTimeOut;
                dBase.AddInParameter(dbCommand, "@Date", DbType.String, Ref.Date);
                dBase.AddInParameter(dbCommand, "@PaymentCategory", DbType.String, Ref.paymentcategory);
                dBase.AddInParameter(dbCommand, "@PrincipleCCCode", DbType.String, Ref.Refund_CC_Code);
                dBase.AddInParameter(dbCommand, "@PrincipleDCACode", DbType.String, Ref.Refund_DCA_Code);
                dBase.AddInParameter(dbCommand, "@PrincipleSDCACode", DbType.String, Ref.Refund_Sub_DCA_Code);
                dBase.AddInParameter(dbCommand, "@PrincipleAmount", DbType.Decimal, Ref.Amount);
                dBase.AddInParameter(dbCommand, "@IntCCCode", DbType.String, Ref.RefIntCC);
                dBase.AddInParameter(dbCommand, "@IntDca", DbType.String, Ref.RefIntDCA);
                dBase.AddInParameter(dbCommand, "@IntSDCA", DbType.String, Ref.RefIntSDCA);
                dBase.AddInParameter(dbCommand, "@IntAmount", DbType.Decimal, Ref.RefIntAmount);
                dBase.AddInParameter(dbCommand, "@Name", DbType.String, Ref.Refund_Name);
                dBase.AddInParameter(dbCommand, "@BankId", DbType.String, Ref.Bank);
                dBase.AddInParameter(dbCommand, "@ModeofPay", DbType.String, Ref.Mode_of_Pay);
                dBase.AddInParameter(dbCommand, "@No", DbType.String, Ref.Refund_No);
                dBase.AddInParameter(dbCommand, "@PaymentDate", DbType.DateTime, Ref.Refpayment_Date);
                dBase.AddInParameter(dbCommand, "@Remarks", DbType.String, Ref.Remarks);
                dBase.AddInParameter(dbCommand, "@TotalAmount", DbType.Decimal, Ref.Refund_final_Amount);
                // `@Refno` names the refund to update; the fields above carry its new values.
                dBase.AddInParameter(dbCommand, "@Refno", DbType.Int64, Ref.Refno);
                dBase.AddInParameter(dbCommand, "@RoleId", DbType.Int32, Ref.RoleID);
                dBase.AddInParameter(dbCommand, "@Createdby", DbType.String, Ref.Createdby);
                dBase.AddOutParameter(dbCommand, "@RefReturnPaymentResult", DbType.String, 500);

                dBase.ExecuteNonQuery(dbCommand);
                if (dBase.GetParameterValue(dbCommand, "@RefReturnPaymentResult").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = dBase.GetParameterValue(dbCommand, "@RefReturnPaymentResult").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region Savecheque
        public string Savecheque(ChequeBook cheque)
        {
            string result = "";
            try
            {
                Database dBase = _namedDb;

                DbCommand dbCommand = dBase.GetStoredProcCommand("spChequebook");
                dbCommand.CommandTimeout = _commandTimeOut;

                // The `@BankId` parameter is filled from `cheque.BankName`, bound as a string.
                dBase.AddInParameter(dbCommand, "@BankId", DbType.String, cheque.BankName);
                // The first and last cheque numbers are bound as 32-bit integers; it is up to the
                // procedure to handle a range where `From` is greater than `To`.
                dBase.AddInParameter(dbCommand, "@From", DbType.Int32, cheque.FirstChequeno);
                dBase.AddInParameter(dbCommand, "@To", DbType.Int32, cheque.LastChequeno);
                dBase.AddInParameter(dbCommand, "@Issuedate", DbType.DateTime, cheque.ChequeOpeningDate);
                dBase.AddInParameter(dbCommand, "@Description", DbType.String, cheque.Remarks);
                dBase.AddInParameter(dbCommand, "@Roleid", DbType.Int32, cheque.RoleID);

                // This status parameter is sized to 200 characters, smaller than the 500 used by
                // the other write methods.
                dBase.AddOutParameter(dbCommand, "@AddChequnoStatus", DbType.String, 200);
                dBase.ExecuteNonQuery(dbCommand);
                if (dBase.GetParameterValue(dbCommand, "@AddChequnoStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = dBase.GetParameterValue(dbCommand, "@AddChequnoStatus").ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
        #endregion

        #region GetVerificationDetails
        /// <summary>
        /// Lists the cheque books waiting for the given role. Cheque numbers come from the lowest
        /// and highest `chequeno` in `Cheque_Nos` for each book, not from the master row.
        /// </summary>
        public List<ChequeBook> GetVerificationchequeDetails(string RoleId)
        {

            List<ChequeBook> chqlist = new List<ChequeBook>();
            try
            {
                
                // The role filter keeps a book only if its status equals `LevelOfApproval-1` for
                // this role's `WorkFlowLevels` row under the book's `WorkFlowLevelId`. For
                // example, a role at level 2 sees books whose status is 1, and the book leaves its
                // list once the status moves on. Approved and Rejected books are always excluded.
                // The issue date is formatted as day, short month name and year, with the spaces
                // replaced by hyphens.
                string sql = @"select cm.chequeid as chequeid,cm.bankname,REPLACE(DATE_FORMAT(cm.issuedate,'%d %b %Y'), ' ', '-')as CreationDate,cm.description as Remarks,(select Min(chequeno) from Cheque_Nos where chequeid=cm.chequeid)[From],(select MAX(chequeno) from Cheque_Nos where chequeid=cm.chequeid)[To],cm.status as Approvalstatus from cheque_Master cm where cm.status not in ('Approved','Rejected') and cm.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@RoleId and MasterOperationID=cm.WorkFlowLevelId)";
                var param = new { RoleId = RoleId };

                // Dapper's `AsList` hands back the buffered result as a `List` without copying it
                // into a second list.
                chqlist =  dapperConnection.Query<ChequeBook>(sql, param).AsList();

            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationchequeDetails");
                throw ex;
            }

            return chqlist;
        }
        #endregion

        #region GetVerificationbyId
        /// <summary>
        /// Loads one cheque book by id, including the `WorkFlowLevelID` as `MOID`, which can then
        /// be passed to `GetStatuslist`.
        /// </summary>
        public List<ChequeBook> GetVerificationchequebyid(int chqid)
        {
            List<ChequeBook> sqlresult = new List<ChequeBook>();

            try
            {
                // The inner join on bank name means a book whose bank name has no `BankDetails`
                // row yields no result. A bank name that appears on several `BankDetails` rows
                // yields one row for each.
                string sql = @"select cm.chequeid as chequeid,cm.bankname as BankName,bd.BankId as BankId,REPLACE(DATE_FORMAT(cm.issuedate,'%d %b %Y'), ' ', '-')as CreationDate,cm.[from] as FirstChequeno,cm.[to] as LastChequeno,cm.description as Remarks,cm.status as Apprstatus,cm.WorkFlowLevelID AS MOID  from cheque_Master cm join BankDetails bd on cm.bankname=bd.BankName where cm.chequeid=@chqid";
                var param = new { chqid = chqid };
           
                sqlresult = dapperConnection.Query<ChequeBook>(sql, param).AsList();
                   
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationchequebyid");
                throw ex;
            }

            return sqlresult;
        }
        #endregion

        #region EditCheque
        /// <summary>
        /// Sends an approval action for one cheque book to `spVerifyChequeno` and returns the
        /// procedure's status text, with "Submitted" marking success.
        /// </summary>
        public string EditCheque(ChequeBook cid)
        {
            String  result = "";

            try
            {
                Database dBase = _namedDb;

                DbCommand dbCommand = dBase.GetStoredProcCommand("spVerifyChequeno");
                dbCommand.CommandTimeout = _commandTimeOut;

                dBase.AddInParameter(dbCommand, "@Chequeid", DbType.Int64, cid.chequeid);
                dBase.AddInParameter(dbCommand, "@AprovalRemarks", DbType.String, cid.ApprovalRemarks);
                dBase.AddInParameter(dbCommand, "@Action", DbType.String, cid.Apprstatus);
                dBase.AddInParameter(dbCommand, "@RoleId", DbType.Int32, cid.RoleID);
                dBase.AddInParameter(dbCommand, "@Createdby", DbType.String, cid.CreatedBy);
                dBase.AddOutParameter(dbCommand, "@Chequeresult", DbType.String, 500);

                dBase.ExecuteNonQuery(dbCommand);
                if (dBase.GetParameterValue(dbCommand, "@Chequeresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else
                {
                    result = dBase.GetParameterValue(dbCommand, "@Chequeresult").ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        #endregion

        #region GetChequeReturn
        /// <summary>
        /// Loads one cheque book by id with the same join as `GetVerificationchequebyid`, but
        /// without `MOID`, as a single object.
        /// </summary>
        public ChequeBook GetReturnchequebyId(int chequeid)
        {

            ChequeBook Getreturnlist = new ChequeBook();
            try
            {

                string sql = @"select cm.chequeid as chequeid,cm.bankname as BankName,bd.BankId as BankId,REPLACE(DATE_FORMAT(cm.issuedate,'%d %b %Y'), ' ', '-')as CreationDate,cm.[from] as FirstChequeno,cm.[to] as LastChequeno,cm.description as Remarks,cm.status as Apprstatus  from cheque_Master cm join BankDetails bd on cm.bankname=bd.BankName where cm.chequeid=@chequeid";
                var param = new { chequeid = chequeid };

                // `QuerySingle` throws unless exactly one row comes back; this happens, for
                // example, when the bank-name join matches no row or matches more than one.
                Getreturnlist = dapperConnection.QuerySingle<ChequeBook>(sql, param);

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetReturnchequebyId");
                throw ex;
            }
            return Getreturnlist;

        }
        #endregion

        #region chequeReturn

        public string chequeReturn(ChequeBook cheque)
        {
            string result = "";
            try
            {
                Database dBase = _namedDb;

                DbCommand dbCommand = dBase.GetStoredProcCommand("spChequebookReturn");
                dbCommand.CommandTimeout = _commandTimeOut;

                dBase.AddInParameter(dbCommand, "@BankId", DbType.String, cheque.BankName);
                dBase.AddInParameter(dbCommand, "@From", DbType.Int32, cheque.FirstChequeno);
                dBase.AddInParameter(dbCommand, "@To", DbType.Int32, cheque.LastChequeno);
                // Unlike `Savecheque`, the issue date is sent as text from `ChqOpeningDate`, and
                // the cheque id just below is also bound as a string.
                dBase.AddInParameter(dbCommand, "@Issuedate", DbType.String, cheque.ChqOpeningDate);
                dBase.AddInParameter(dbCommand, "@Description", DbType.String, cheque.Remarks);
                dBase.AddInParameter(dbCommand, "@Chequeid", DbType.String, cheque.chequeid);
                dBase.AddInParameter(dbCommand, "@RoleId", DbType.Int32, cheque.RoleID);
                dBase.AddInParameter(dbCommand, "@Createdby", DbType.String, cheque.CreatedBy);
                dBase.AddOutParameter(dbCommand, "@AddChequnoReturnStatus", DbType.String, 200); 

               dBase.ExecuteNonQuery(dbCommand);
                if (dBase.GetParameterValue(dbCommand, "@AddChequnoReturnStatus").ToString() == "Successfull")
                {
                    result = "Successfull";
                }
                else
                {
                    result = dBase.GetParameterValue(dbCommand, "@AddChequnoReturnStatus").ToString();
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

     
      


        #region GetApprovedStatusLIst
        /// <summary>
        /// Returns the status choices that `spGetApprovalStatus` gives for a workflow and a role.
        /// `MOID` is sent as `MasterOperationID` and `ROID` as `RoleId`.
        /// </summary>
        public List<Approvalstatus> GetStatuslist(int MOID, int ROID)
        {
            List<Approvalstatus> Getslist = new List<Approvalstatus>();

            try
            {
                string sql = @"spGetApprovalStatus";
                var param = new { MasterOperationID = MOID, RoleId = ROID };
                Getslist = dapperConnection.Query<Approvalstatus>(sql, param, commandType: CommandType.StoredProcedure).ToList();
            }

            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetStatuslist");
                throw ex;
            }
            return Getslist;
        }
        #endregion



        #region GetMenuItems
        /// <summary>
        /// Returns the menu rows that `spGetMenu` gives for a role id, mapped onto `MenuItems` by
        /// column name.
        /// </summary>
        public List<MenuItems> GetMenuItemslist(int roleId)
        {
            List<MenuItems> MenuItemList = new List<MenuItems>();
            try
            {
                string sql = @"spGetMenu";
                var param = new { roleId = roleId };
                MenuItemList = dapperConnection.Query<MenuItems>(sql, param, commandType: CommandType.StoredProcedure).ToList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetMenuItemslist");
                throw ex;
            }
            return MenuItemList;


        }
        #endregion


        #region GetVerificationDCAById
        /// <summary>
        /// Lists the DCA records waiting for the given role, using the same rule as
        /// `GetVerificationchequeDetails`: the status must equal the role's `LevelOfApproval-1` for
        /// the record's `WorkFlowLevelId`.
        /// </summary>
        public List<BasicDCADetails> GetVerificationDCA(string Roleid)
        {

            List<BasicDCADetails> dList = new List<BasicDCADetails>();
            try
            {
               

                // The inner join with `DCAType` leaves out any DCA whose `DCATypeID` has no
                // matching type row. `WorkFlowLevelId` is returned as `MOID` so the caller can
                // look up status choices.
                string sql = @"Select D.DCAID AS DCAID,D.DCACode AS DCACode,
                                                D.DCAName AS DCAName,                       
                                                DT.DCATypeName AS DCATypeName,
                                                D.DCATypeID AS DCATypeID,
						                        D.Status AS Status,
                                                D.DCAStatus DCAStatus,D.WorkFlowLevelId as MOID
                                                From DCA D 
                                                Inner Join DCAType DT ON D.DCATypeID = DT.DCATypeID                      
                                                where D.Status not in ('Rejected','Approved') and D.Status in (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=D.WorkFlowLevelId)";
                var param = new { Roleid = Roleid };
                dList = dapperConnection.Query<BasicDCADetails>(sql, param).AsList();
                
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationDCA");
                throw ex;
            }
            return dList;
        }
        #endregion




    }
}
