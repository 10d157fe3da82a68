/*
 * Runs the fixed deposit and cost-center approval work for the accounts data layer: opening a
 * deposit, partial payments and interest postings, and approving cost centers. Writes go through
 * stored procedures on the shared Enterprise Library database `_namedDb`, each with a fresh
 * command and `_commandTimeOut`. Each procedure reports its outcome in a string output parameter,
 * which becomes the method's return value. Reads run inline SQL through the shared Dapper
 * connection, and Dapper maps columns to entity properties by their aliases. The query methods log
 * failures through `_logHelper` and rethrow, while the stored-procedure methods rethrow without
 * logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using EltaLin.DataLayer.Data_Entities;
using TalvaroTestApplication.Utilities;
using Dapper;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        #region Fixed Deposits
        /// <summary>
        /// Save Open FD
        /// </summary>
        /// <param name="fdPay"></param>
        /// <returns></returns>
        /// 
        public string SaveOpenFD(DataLayer.Data_Entities.FDPayments fdPay)
        {
            // Stays empty unless the procedure runs; if anything throws, the exception reaches the
            // caller and nothing is returned.
            string result = "";
            try
            {

                // The command is built from the shared named database on each call, so no command
                // state carries over between saves.
                Microsoft.Practices.EnterpriseLibrary.Data.Database _db = _namedDb;
                System.Data.Common.DbCommand _dbcmd;
                _dbcmd = _db.GetStoredProcCommand("spOpenFD");
                _dbcmd.CommandTimeout = _commandTimeOut;

                // Every parameter name must match the procedure's declared name exactly, spelling
                // included, because the values are bound by name.
                _db.AddInParameter(_dbcmd, "@Fdrno", System.Data.DbType.String, fdPay.FDRNo);
                // The begin, end and payment dates go in as strings, so spOpenFD receives whatever
                // text the entity holds and must parse it itself.
                _db.AddInParameter(_dbcmd, "@Begindate", System.Data.DbType.String, fdPay.FDRFromDate);
                _db.AddInParameter(_dbcmd, "@Enddate", System.Data.DbType.String, fdPay.FDRClosingDate);
                _db.AddInParameter(_dbcmd, "@Fdvalue", System.Data.DbType.Decimal, fdPay.FDRAmount);
                _db.AddInParameter(_dbcmd, "@Rateofint", System.Data.DbType.Decimal, fdPay.FDRROI);
                _db.AddInParameter(_dbcmd, "@Createdby", System.Data.DbType.String, fdPay.Createdby);
                _db.AddInParameter(_dbcmd, "@Bannkid", System.Data.DbType.Int32, fdPay.Bankid);
                _db.AddInParameter(_dbcmd, "@Remarks", System.Data.DbType.String, fdPay.Remarks);
                _db.AddInParameter(_dbcmd, "@ModeOfPay", System.Data.DbType.String, fdPay.ModeofPay);
                _db.AddInParameter(_dbcmd, "@PaymentNo", System.Data.DbType.String, fdPay.No);
                _db.AddInParameter(_dbcmd, "@PaymentDate", System.Data.DbType.String, fdPay.PaymentDate);
                _db.AddInParameter(_dbcmd, "@Roleid", System.Data.DbType.Int32, fdPay.Roleid);
                _db.AddInParameter(_dbcmd, "@Action", System.Data.DbType.String,fdPay.Action);
                // The 500-character size caps how long a message the procedure can hand back.
                _db.AddOutParameter(_dbcmd, "@Openfdresult", System.Data.DbType.String, 500);
                _db.ExecuteNonQuery(_dbcmd);
                // Only "Submitted" and "Exist" are named, and any other text falls to the last
                // branch unchanged, so every branch returns the output value as written; a DB-null
                // output turns into an empty string through ToString.
                if (_db.GetParameterValue(_dbcmd, "@Openfdresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else if (_db.GetParameterValue(_dbcmd, "@Openfdresult").ToString() == "Exist")
                {
                    result = "Exist";
                }
                else
                {
                    result = _db.GetParameterValue(_dbcmd, "@Openfdresult").ToString();
                }

            }
            catch (Exception ex)
            {
                // Rethrown without logging, unlike the query methods below.
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Get FD Numbers
        /// </summary>
        /// <returns></returns>
        public List<DataLayer.Data_Entities.FDNumber> GetFDNumbers()
        {
            List<DataLayer.Data_Entities.FDNumber> _all = new List<DataLayer.Data_Entities.FDNumber>();
            var query = "";
            try
            {
                // Lists deposits that are Approved, have a non-zero Balance, are not Closed, and
                // have no FDPayments row still in a status other than Approved or Rejected; a
                // deposit with a payment awaiting approval is left out until that payment is
                // settled.
                query = @"Select FDRId as FdID,FDRNumber as FdNo from FixedDeposit where Status='Approved' and Balance!=0 and FDStatus!='Closed'
                                        and FDRNumber not in (Select distinct FDRNumber from FDPayments where Status not in ('Approved','Rejected'));";
                // The aliases FdID and FdNo are what Dapper matches to the FDNumber properties; an
                // empty list comes back when no deposit qualifies.
                _all = dapperConnection.Query<FDNumber>(query).AsList();
                
            }
            catch (Exception ex)
            {
                // The log records the method name appended to `_dataLayer` before the exception is
                // rethrown.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetFDNumbers");
                throw ex;
            }
            return _all;
        }

        /// <summary>
        /// Get FD Details
        /// </summary>
        /// <param name="Fdno"></param>
        /// <returns></returns>
        public List<DataLayer.Data_Entities.FDPayments> GetFDDetailsbyFdno(string Fdno)
        {
            List<DataLayer.Data_Entities.FDPayments> _all = new List<DataLayer.Data_Entities.FDPayments>();
            var query = "";
            try
            {
                // DATE_FORMAT with '%d %b %Y' writes day, short month name and year separated by
                // spaces, and REPLACE swaps those spaces for hyphens. The amounts and rate are
                // cast to two decimals. Only Approved rows are read, so the list can hold zero or
                // several rows for one number.
                query = @"Select REPLACE(DATE_FORMAT(FDBeginDate,'%d %b %Y'), ' ', '-') FDRFromDate,REPLACE(DATE_FORMAT(FDEndDate,'%d %b %Y'), ' ', '-') FDRToDate,CAST(Balance AS DECIMAL(18,2)) 
                                            FDRBalanceAmount,CAST(RateOfInterest AS DECIMAL(18,2)) FDRROI, CAST(FDValue AS DECIMAL(18,2)) as FDRAmount
                                            from FixedDeposit where FDRNumber=@Fdno and Status='Approved'";
                // The anonymous object's property Fdno binds @Fdno.
                _all = dapperConnection.Query<FDPayments>(query, new { Fdno }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetFDDetailsbyFdno");
                throw ex;
            }
            return _all;
        }

        /// <summary>
        /// Get FD Last Transactions
        /// </summary>
        /// <param name="Fdno"></param>
        /// <returns></returns>
        public List<DataLayer.Data_Entities.FDPayments> GetFDLastTransaction(string Fdno)
        {

            List<DataLayer.Data_Entities.FDPayments> _all = new List<DataLayer.Data_Entities.FDPayments>();
            // This starting instance is replaced by the query result below.
            FDLastTransactionDetails FdLastTransaction = new FDLastTransactionDetails();
              
            try
            {
                // Finds the newest approved bank transaction for this deposit, highest
                // BankTransactionId first, whose type is one of the FDOpen, FDPartial or FDClose
                // payment types. The log row's No column links the transaction to the deposit
                // number.
                var query1 = @"select  bt.TransactionRefNo TranRefno,TypeOfTransactionId TypeoftransactionId from BankTransactions bt
                                            join BankTransactionsLog bl on bl.TransactionRefNo=bt.TransactionRefNo 
                                            join FixedDeposit fd on fd.FDRNumber=bl.No where  
                                            TypeOfTransactionId in 
                                            (Select PaymentTypeID from PaymentType where 
                                            PaymentTypeName in ('FDOpen','FDPartial','FDClose')) and FDRNumber=@Fdno and TransactionStatus='Approved' order by BankTransactionId desc LIMIT 1";
                // QuerySingle throws when no row matches, so a deposit with no approved
                // transaction of these types ends in the catch; LIMIT 1 keeps it from ever seeing
                // more than one row.
                FdLastTransaction =  dapperConnection.QuerySingle<FDLastTransactionDetails>(query1, new { Fdno });

                var query = "";
                // A type id of 11 reads the transaction's Debit column as the payment amount; any
                // other type reads Credit. The two queries differ in nothing else.
                if (FdLastTransaction.TypeoftransactionId==11)
                {
                     query = @"Select BankName PaymentBankName,ModeOfPay PaymentModeofPay,Number PaymentNo,CAST(Debit AS DECIMAL(18,2)) PaymentAmount,
                                            REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') FDRPaymentDate from BankTransactions  bt
                                            inner join BankDetails bd on bt.BankID=bd.BankId where bt.TransactionRefNo=@TranRefno";
                }
                else
                {
                     query = @"Select BankName PaymentBankName,ModeOfPay PaymentModeofPay,Number PaymentNo,CAST(Credit AS DECIMAL(18,2)) PaymentAmount,
                                            REPLACE(DATE_FORMAT(TransactionDate,'%d %b %Y'), ' ', '-') FDRPaymentDate from BankTransactions  bt
                                            inner join BankDetails bd on bt.BankID=bd.BankId where bt.TransactionRefNo=@TranRefno";
                }
                // The property name TranRefno becomes the @TranRefno parameter, and every
                // BankTransactions row sharing that reference number is returned.
                _all = dapperConnection.Query<FDPayments>(query, new { FdLastTransaction.TranRefno }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetFDDetailsbyFdno");
                throw ex;
            }
            return _all;
        }

        /// <summary>
        /// Get DCAS
        /// </summary>
        /// <param name="closingdate"></param>
        /// <returns></returns>
        public List<DataLayer.Data_Entities.DCA> GetPartialFdDca(DateTime closingdate)
        {
            var query = "";
            CostCenter cc = new CostCenter();
            List<DataLayer.Data_Entities.DCA> _all = new List<DataLayer.Data_Entities.DCA>();
            try
            {
                // Reads the code of the cost center whose type is 'Capital'.
                query = "select CC_Code as CC_Code  from Cost_Center where CC_Type='Capital'";
     
               // QuerySingle needs exactly one Capital cost center; zero or several rows throw and
               // are logged.
               cc=dapperConnection.QuerySingle<CostCenter>(query);

                // Picks DCAs of that cost center whose approved budget has a non-zero balance in
                // the financial year the database function Financialyear gives for the closing
                // date. DCAIDSTR joins code and name with a comma, so code X and name Y give
                // "X,Y". DISTINCT removes duplicates from several matching budget rows.
                var query1 = "Select distinct  DCAID as DCAID,d.DCACode DCACode,CONCAT(d.DCACode,',',DCAName) DCAIDSTR from dca d inner join DCABudget db on d.DCACode=db.DCACode where CCCode=@CC_Code and  DCABudgetBalance <> 0 and db.Status='Approved'  and FYyear=(Financialyear(@closingdate))";
                // cc.CC_Code binds @CC_Code and closingdate binds @closingdate.
                _all =dapperConnection.Query<DCA>(query1, new { cc.CC_Code, closingdate }).AsList();
                    


            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetPartialFdDca");
                throw ex;

            }
            return _all;
        }

        /// <summary>
        /// Save Partial FD
        /// </summary>
        /// <param name="fdPay"></param>
        /// <returns></returns>
        public string SaveParitalFD(DataLayer.Data_Entities.FDPayments fdPay)
        {
            string result = "";
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Data.Database _db = _namedDb;
                System.Data.Common.DbCommand _dbcmd;
                // The same command pattern as SaveOpenFD, run against spPartialFD.
                _dbcmd = _db.GetStoredProcCommand("spPartialFD");
                _dbcmd.CommandTimeout = _commandTimeOut;

                _db.AddInParameter(_dbcmd, "@Fdrno", System.Data.DbType.String, fdPay.FDRNo);
                _db.AddInParameter(_dbcmd, "@Createdby", System.Data.DbType.String, fdPay.Createdby);
                // Here the bank is sent by name, and the mode and number come from
                // PaymentModeofPay and PaymentNo rather than the Bankid, ModeofPay and No fields
                // used when opening.
                _db.AddInParameter(_dbcmd, "@Bank", System.Data.DbType.String, fdPay.BankName);
                _db.AddInParameter(_dbcmd, "@Remarks", System.Data.DbType.String, fdPay.Remarks);
                _db.AddInParameter(_dbcmd, "@ModeOfPay", System.Data.DbType.String, fdPay.PaymentModeofPay);
                _db.AddInParameter(_dbcmd, "@PaymentNo", System.Data.DbType.String, fdPay.PaymentNo);
                _db.AddInParameter(_dbcmd, "@PaymentDate", System.Data.DbType.String, fdPay.PaymentDate);
                // The deduction DCAs, sub-DCAs and amounts all travel as single strings; the
                // procedure alone decides how to read them.
                _db.AddInParameter(_dbcmd, "@DedDcas", System.Data.DbType.String, fdPay.DedDcas);
                _db.AddInParameter(_dbcmd, "@Dedsdcas", System.Data.DbType.String, fdPay.DedSDcas);
                _db.AddInParameter(_dbcmd, "@Dedamounts", System.Data.DbType.String, fdPay.DedAmounts);
                _db.AddInParameter(_dbcmd, "@Fdclosedate", System.Data.DbType.String, fdPay.FDRClosingDate);
                // FDRAmount is reused as the maturity value and FDRROI as the partial interest, so
                // callers must fill those entity fields with these meanings for this call.
                _db.AddInParameter(_dbcmd, "@Maturityvalue", System.Data.DbType.Decimal, fdPay.FDRAmount);
                _db.AddInParameter(_dbcmd, "@ParInt", System.Data.DbType.Decimal, fdPay.FDRROI);
                _db.AddInParameter(_dbcmd, "@Status", System.Data.DbType.String, fdPay.Status);
                _db.AddInParameter(_dbcmd, "@PaymenttypeName", System.Data.DbType.String, fdPay.PaymenttypeName);
                _db.AddInParameter(_dbcmd, "@Fdtype", System.Data.DbType.String, fdPay.Fdtype);
                _db.AddInParameter(_dbcmd, "@PaymentAmount", System.Data.DbType.Decimal, fdPay.PaymentAmount);
                _db.AddInParameter(_dbcmd, "@Roleid", System.Data.DbType.Int32, fdPay.Roleid);
                _db.AddOutParameter(_dbcmd, "@Partialfdresult", System.Data.DbType.String, 500);
                _db.ExecuteNonQuery(_dbcmd);
                // "NotEnough" is the second named outcome here; like the others, it is returned as
                // the output text itself.
                if (_db.GetParameterValue(_dbcmd, "@Partialfdresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else if (_db.GetParameterValue(_dbcmd, "@Partialfdresult").ToString() == "NotEnough")
                {
                    result = "NotEnough";
                }
                else
                {
                    result = _db.GetParameterValue(_dbcmd, "@Partialfdresult").ToString();
                }

            }
            catch (Exception ex)
            {
                // Rethrown without logging.
                throw ex;
            }

            return result;
        }
        #endregion

        #region FD Interest Payment
        /// <summary>
        /// Check Balance of FD Interest DCA(Intest DCA)
        /// </summary>
        /// <param name="Intdate"></param>
        /// <param name="IntDCACode"></param>
        /// <param name="IntCC"></param>
        /// <returns></returns>
        public List<DataLayer.Data_Entities.DCABalance> CheckBalanceofIntFdDca(DateTime Intdate, string IntDCACode, string IntCC)
        {
            List<DataLayer.Data_Entities.DCABalance> _all = new List<DataLayer.Data_Entities.DCABalance>();
            try
            {
                // Reads the approved budget balance for one DCA and cost center in the financial
                // year of the interest date.
                var query1 = "Select DCABudgetBalance as Balance from DCABudget where DCACode=@IntDCACode and CCCode=@IntCC and  Status='Approved' and FYyear=(Financialyear(@Intdate))";

                // Comes back as a list: empty when no approved budget exists for that year, so
                // callers must handle zero rows.
                _all = dapperConnection.Query<DCABalance>(query1, new { IntDCACode, IntCC, Intdate }).AsList();



            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "CheckBalanceofIntFdDca");
                throw ex;

            }
            return _all;
        }

        /// <summary>
        /// Save FD Interest
        /// </summary>
        /// <param name="fdPay"></param>
        /// <returns></returns>
        public string SaveFDInterest(DataLayer.Data_Entities.FDPayments fdPay)
        {
            string result = "";
            try
            {

                Microsoft.Practices.EnterpriseLibrary.Data.Database _db = _namedDb;
                System.Data.Common.DbCommand _dbcmd;
                // Posts interest through spFDInterest with the same build, execute and read-output
                // sequence.
                _dbcmd = _db.GetStoredProcCommand("spFDInterest");
                _dbcmd.CommandTimeout = _commandTimeOut;

                _db.AddInParameter(_dbcmd, "@Fdrno", System.Data.DbType.String, fdPay.FDRNo);
                _db.AddInParameter(_dbcmd, "@Interestdate", System.Data.DbType.String, fdPay.IntDate);
                _db.AddInParameter(_dbcmd, "@Intamount", System.Data.DbType.Decimal, fdPay.IntAmount);
                // The Capitalcc field supplies the deduction cost center.
                _db.AddInParameter(_dbcmd, "@Deductioncc", System.Data.DbType.String, fdPay.Capitalcc);
                _db.AddInParameter(_dbcmd, "@Deductiondca", System.Data.DbType.String, fdPay.DedDcas);
                _db.AddInParameter(_dbcmd, "@Deductionsdca", System.Data.DbType.String, fdPay.DedSDcas);
                // DedAmounts goes in as Decimal here, where SaveParitalFD sends it as a string, so
                // for this call the field's value must convert to a number.
                _db.AddInParameter(_dbcmd, "@Deductionamount", System.Data.DbType.Decimal, fdPay.DedAmounts);
                _db.AddInParameter(_dbcmd, "@Bankid", System.Data.DbType.Int32, fdPay.Bankid);
                _db.AddInParameter(_dbcmd, "@Remarks", System.Data.DbType.String, fdPay.Remarks);
                _db.AddInParameter(_dbcmd, "@ModeOfPay", System.Data.DbType.String, fdPay.PaymentModeofPay);
                _db.AddInParameter(_dbcmd, "@PaymentNo", System.Data.DbType.String, fdPay.PaymentNo);
                _db.AddInParameter(_dbcmd, "@PaymentDate", System.Data.DbType.String, fdPay.PaymentDate);
                _db.AddInParameter(_dbcmd, "@Createdby", System.Data.DbType.String, fdPay.Createdby);
                _db.AddInParameter(_dbcmd, "@Status", System.Data.DbType.String, fdPay.Status);
                _db.AddInParameter(_dbcmd, "@PaymenttypeName", System.Data.DbType.String, fdPay.PaymenttypeName);
                _db.AddInParameter(_dbcmd, "@Action", System.Data.DbType.String, fdPay.Action);
                _db.AddInParameter(_dbcmd, "@Roleid", System.Data.DbType.Int32, fdPay.Roleid);
                // PaymentAmount is sent as @PayAmount, with IntAmount carried separately as
                // @Intamount.
                _db.AddInParameter(_dbcmd, "@PayAmount", System.Data.DbType.Decimal, fdPay.PaymentAmount);
                _db.AddOutParameter(_dbcmd, "@Interestfdresult", System.Data.DbType.String, 500);
                _db.ExecuteNonQuery(_dbcmd);
                // "Submitted" and "NotEnough" are the named outcomes; anything else is passed
                // through unchanged.
                if (_db.GetParameterValue(_dbcmd, "@Interestfdresult").ToString() == "Submitted")
                {
                    result = "Submitted";
                }
                else if (_db.GetParameterValue(_dbcmd, "@Interestfdresult").ToString() == "NotEnough")
                {
                    result = "NotEnough";
                }
                else
                {
                    result = _db.GetParameterValue(_dbcmd, "@Interestfdresult").ToString();
                }

            }
            catch (Exception ex)
            {
                // Rethrown without logging.
                throw ex;
            }

            return result;
        }
        #endregion

       

        #region Approve Cost Center
        /// <summary>
        /// Get Cost Center Details
        /// </summary>
        /// <param name="RoleId"></param>
        /// <param name="UID"></param>
        /// <returns></returns>
        public List<DataLayer.Data_Entities.AddCostCenter> GetApprovalCostCenterDetails(string RoleId,string UID)
        {
            List<DataLayer.Data_Entities.AddCostCenter> _all = new List<DataLayer.Data_Entities.AddCostCenter>();
            try
            {
                var query = "";
                // Only RoleId "108" gets an extra filter limiting rows to cost centers linked to
                // UID in UserCostCenters; every other role sees all pending cost centers that
                // match the workflow test.
                if (RoleId != "108")
                {
                    // A cost center counts as pending for this role when its Status is neither
                    // Approved nor Rejected and equals LevelOfApproval minus one for the role's
                    // workflow level on that cost center's WorkFlowLevelId. For example, a role at
                    // level 3 sees rows whose Status is 2.
                    query = @"Select CC_Id, CC_Code as CCCode,CC_Name as CCName,CC_Type as CCType,StateName as State,CC_Inchargename as CCInchargeName,
                                                CC_Incharge_Phno as InchargePhNo,CC_Phoneno as PhoneNo,Address as SiteAddress,CAST(Day_Limit AS DECIMAL(18,2)) as DayLimit,CAST(Voucher_Limit AS DECIMAL(18,2)) as VoucherLimit,
                                                CC_SubType as SubType,REPLACE(DATE_FORMAT(Final_Offerdate,'%d %b %Y'), ' ', '-') as FinalOfferDate,
                                                Final_Offerno as EPPLFinalOfferNo,Ref_No as ClientAcceptanceReferenceNo,
                                                REPLACE(DATE_FORMAT(Ref_Date,'%d %b %Y'), ' ', '-') as ClientAcceptanceDate ,cc.Status Status, CC_Status,cc.WorkFlowLevelId as MOID
                                                from cost_Center cc join CountryStates s on cc.State_Id = s.StateId where cc.Status not in ('Approved', 'Rejected') and
                                                cc.Status in (select LevelOfApproval - 1 from WorkFlowLevels where UserRoleID = @RoleId and MasterOperationID = cc.WorkFlowLevelId) order by CCCode asc ";
                }
                else
                {
                    query = @"Select CC_Id, CC_Code as CCCode,CC_Name as CCName,CC_Type as CCType,StateName as State,CC_Inchargename as CCInchargeName,
                                                CC_Incharge_Phno as InchargePhNo,CC_Phoneno as PhoneNo,Address as SiteAddress,CAST(Day_Limit AS DECIMAL(18,2)) as DayLimit,CAST(Voucher_Limit AS DECIMAL(18,2)) as VoucherLimit,
                                                CC_SubType as SubType,REPLACE(DATE_FORMAT(Final_Offerdate,'%d %b %Y'), ' ', '-') as FinalOfferDate,
                                                Final_Offerno as EPPLFinalOfferNo,Ref_No as ClientAcceptanceReferenceNo,
                                                REPLACE(DATE_FORMAT(Ref_Date,'%d %b %Y'), ' ', '-') as ClientAcceptanceDate ,cc.Status Status, CC_Status,cc.WorkFlowLevelId as MOID
                                                from cost_Center cc join CountryStates s on cc.State_Id = s.StateId where cc.Status not in ('Approved', 'Rejected') and
                                                cc.Status in (select LevelOfApproval - 1 from WorkFlowLevels where UserRoleID = @RoleId and MasterOperationID = cc.WorkFlowLevelId)"+
                                                "and cc.CC_Code in (select CCCode from UserCostCenters where UserId=@UID ) order by CCCode asc ";

                }
               


                // Both RoleId and UID are supplied, but only the second query refers to @UID.
                _all = dapperConnection.Query<AddCostCenter>(query, new { RoleId, UID }).AsList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovalCostCenterDetails");
                throw ex;
            }
            return _all;
        }

        /// <summary>
        /// Get Cost Center by CC
        /// </summary>
        /// <param name="CCCode"></param>
        /// <returns></returns>
        public AddCostCenter GetApprovalCCbyCC(string CCCode)
        {
            AddCostCenter _all = new AddCostCenter();
            Users users = new Users();
            try
            {
                // The type is read first because it decides which detail query runs.
                var query = "Select CC_Type as CCType from cost_Center  where CC_Code=@CCCode and status !='Rejected'";
                // QuerySingle throws unless exactly one non-rejected row carries this code.
                _all = dapperConnection.QuerySingle<AddCostCenter>(query, new { CCCode });
                var query1 = "";
                // Performing and Capital cost centers get the client-incharge columns and
                // duplicate "Up" date columns. Other types instead join IXDEVELOfficeType for the
                // office type, so they return no row, and QuerySingle throws, when that join finds
                // no match.
                if (_all.CCType == "Performing" || _all.CCType == "Capital")
                {
                    
                    query1 = @"Select CC_Id,CC_Code as CCCode,CC_Name as CCName,ct.CostCenterTypeName as CCType,StateName as State,CC_Inchargename as CCInchargeName,
                                            CC_Incharge_Phno as InchargePhNo,CC_Phoneno as PhoneNo,Address  as SiteAddress,CAST(Day_Limit AS DECIMAL(18,2)) as DayLimit,CAST(Voucher_Limit AS DECIMAL(18,2)) as VoucherLimit,
                                            CC_SubType as SubType,REPLACE(DATE_FORMAT(Final_Offerdate,'%d %b %Y'), ' ', '-') as FinalOfferDate,
                                            REPLACE(DATE_FORMAT(Final_Offerdate,'%d %b %Y'), ' ', '-') as FinalOffDate,
                                            Final_Offerno as EPPLFinalOfferNo,Ref_No as ClientAcceptanceReferenceNo,
                                            REPLACE(DATE_FORMAT(Ref_Date,'%d %b %Y'), ' ', '-') as ClientAcceptanceDate,CC_Status,cc.WorkFlowLevelId as MOID,Region [Group],
                                            REPLACE(DATE_FORMAT(Final_Offerdate,'%d %b %Y'), ' ', '-') as UpFinalOfferDate,
											REPLACE(DATE_FORMAT(Ref_Date,'%d %b %Y'), ' ', '-') as UpClientAcceptanceDate,
                                            IsStoreApplicable,StoreType,ClientInchargeName as ClientInchargeName,ClientInchargePhno as ClientInchargePhNo,ClientInchargeMailid as ClientInchargemailid
                                            from cost_Center cc join CountryStates s on cc.State_Id=s.StateId
                                            join CostCenterType ct on ct.CostCenterTypeID=cc.CC_TypeId
                                            where CC_Code=@CCCode and cc.status!='Rejected'";
                }
                else
                {
                    query1 = @"Select CC_Id,CC_Code as CCCode,CC_Name as CCName,ct.CostCenterTypeName as CCType,StateName as State,CC_Inchargename as CCInchargeName,
                                            CC_Incharge_Phno as InchargePhNo,CC_Phoneno as PhoneNo,Address  as SiteAddress,CAST(Day_Limit AS DECIMAL(18,2)) as DayLimit,CAST(Voucher_Limit AS DECIMAL(18,2)) as VoucherLimit,
                                            CC_SubType as SubType,REPLACE(DATE_FORMAT(Final_Offerdate,'%d %b %Y'), ' ', '-') as FinalOfferDate,
                                            REPLACE(DATE_FORMAT(Final_Offerdate,'%d %b %Y'), ' ', '-') as FinalOffDate,
                                            Final_Offerno as EPPLFinalOfferNo,Ref_No as ClientAcceptanceReferenceNo,
                                            REPLACE(DATE_FORMAT(Ref_Date,'%d %b %Y'), ' ', '-') as ClientAcceptanceDate,CC_Status,cc.WorkFlowLevelId as MOID,Region [Group],IXDEVELType as IXDEVELOfficeType,
                                            IsStoreApplicable,StoreType
                                            from cost_Center cc join CountryStates s on cc.State_Id=s.StateId join 
                                            IXDEVELOfficeType npc on npc.IXDEVELTypeId=cc.IXDEVELTypeId
                                            join CostCenterType ct on ct.CostCenterTypeID=cc.CC_TypeId where CC_Code=@CCCode  and cc.status!='Rejected'";
                }
                 // Replaces the object from the type query with the full record.
                 _all = dapperConnection.QuerySingle<AddCostCenter>(query1, new { CCCode });
                // Only Performing cost centers get a project manager filled in.
                if (_all.CCType == "Performing")
                {
                    // Counts the linked users first so that QueryFirst, which throws on an empty
                    // result, runs only when a row exists.
                    var query3 = @"Select count(*) from UserCostCenters uc 
                                                inner join Users u on u.UserID=uc.UserId
                                                join EmpolyeeInfo e on e.UserName=u.UserName  where CCCode=@CCCode";
                    if(dapperConnection.QuerySingleOrDefault<int>(query3, new { _all.CCCode })> 0)
                    {
                        // The display name is built as last, first and middle name separated by
                        // spaces.
                        var query2 = @"Select u.UserId UserId,CONCAT(LastName,' ',FirstName,' ',MiddleName) UserName from UserCostCenters uc 
                                                inner join Users u on u.UserID=uc.UserId
                                                join EmpolyeeInfo e on e.UserName=u.UserName  where CCCode=@CCCode";

                        // With several linked users, QueryFirst takes whichever row comes first,
                        // and the query has no ORDER BY to fix which one.
                        users = dapperConnection.QueryFirst<Users>(query2, new { _all.CCCode });
                        _all.ProjectMgrid = users.Userid;
                        _all.ProjectMgr = users.Username;
                    }

                }

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetApprovalCostCenterDetails");
                throw ex;
            }
            return _all;
        }

        /// <summary>
        /// Approve / Reject Cost Center
        /// </summary>
        /// <param name="approveCC"></param>
        /// <returns></returns>
        public string ApproveCostCenter(AddCostCenter approveCC)
        {
            string result = "";
            try
            {
                Microsoft.Practices.EnterpriseLibrary.Data.Database _db = _namedDb;
                System.Data.Common.DbCommand _dbcmd;
                _dbcmd = _db.GetStoredProcCommand("spApproveCostCenter");
                _dbcmd.CommandTimeout = _commandTimeOut;
                // Passes cost center id, code, action, creator, role, note, status and
                // client-incharge contact details to spApproveCostCenter.
                _db.AddInParameter(_dbcmd, "@Ccid", DbType.Int32, approveCC.CC_Id);
                _db.AddInParameter(_dbcmd, "@Costcentercode", DbType.String, approveCC.CCCode);
                _db.AddInParameter(_dbcmd, "@Action", DbType.String, approveCC.Action);
                _db.AddInParameter(_dbcmd, "@Createdby", DbType.String, approveCC.Createdby);
                _db.AddInParameter(_dbcmd, "@Roleid", DbType.Int32, approveCC.RoleId);
                _db.AddInParameter(_dbcmd, "@Note", DbType.String, approveCC.RemarksNote);
                _db.AddInParameter(_dbcmd, "@Ccstatus", DbType.String, approveCC.CC_Status);
                _db.AddInParameter(_dbcmd, "@clientinchargename", DbType.String, approveCC.ClientInchargeName);
                _db.AddInParameter(_dbcmd, "@clientinchargephoneno", DbType.String, approveCC.ClientInchargePhNo);
                _db.AddInParameter(_dbcmd, "@clientinchargemailid", DbType.String, approveCC.ClientInchargemailid);
                // Size 100 limits the status text the procedure can return.
                _db.AddOutParameter(_dbcmd, "@ApproveCCStatus", DbType.String, 100);
                _db.ExecuteNonQuery(_dbcmd);
                // The expected success text is "Submitted+" followed by the code, so code ABC
                // gives "Submitted+ABC".
                string ccresult = "Submitted+" + approveCC.CCCode + "";
                // Both branches return the output value itself, so callers get the full
                // "Submitted+code" text on success or the procedure's other message otherwise.
                if (_db.GetParameterValue(_dbcmd, "@ApproveCCStatus").ToString() == ccresult)
                {
                    result = _db.GetParameterValue(_dbcmd, "@ApproveCCStatus").ToString();
                }
                else
                {
                    result = _db.GetParameterValue(_dbcmd, "@ApproveCCStatus").ToString();
                }

            }
            catch (Exception ex)
            {
                // Rethrown without logging.
                throw ex;
            }

            return result;
        }
        #endregion
    }
}
