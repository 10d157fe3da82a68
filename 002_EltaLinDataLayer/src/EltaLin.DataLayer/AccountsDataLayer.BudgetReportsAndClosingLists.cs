/*
 * Reads closing lists, budget reports and lookup lists for the accounts area through the shared
 * Dapper connection. Each method runs one SQL query or stored procedure, or a short fixed sequence
 * of them, and maps the rows by column name to an entity type. On any exception it logs the error
 * with a label and rethrows it. Several closing-list methods call spGetCloseDetailsbyRoleid with
 * the same roleID and Type arguments and differ only in the type the rows are mapped to, so the
 * caller's Type must fit that type. The budget report methods choose their SQL by whether a year
 * was given. The DCA report with no year first runs two procedures, whose results become
 * parameters of its final query.
 */
using Dapper;
using TalvaroTestApplication.Utilities;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Returns the rows of spGetCloseDetailsbyRoleid mapped to AddBankDetails. The procedure
        /// receives the role id as roleID and the Type string unchanged. Dapper matches columns to
        /// properties by name and skips columns that have no matching property.
        /// </summary>
        public List<AddBankDetails> GetCloseBankDetailsbyRoleid(int Roleid, string Type)
        {
            List<EltaLin.DataLayer.Data_Entities.AddBankDetails> bankdetails = new List<EltaLin.DataLayer.Data_Entities.AddBankDetails>();

            try
            {


                var getquery = "spGetCloseDetailsbyRoleid";


                bankdetails = dapperConnection.Query<EltaLin.DataLayer.Data_Entities.AddBankDetails>(getquery, new { roleID = Roleid, Type = Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                // Logs the error under the layer prefix plus a method label, then rethrows it, so
                // callers still get the exception. The empty list declared above is never returned
                // on failure.
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseBankDetailsbyRoleid");
                throw ex;
            }
            return bankdetails;
        }

        /// <summary>
        /// Runs the same closing-details procedure, maps each row to BasicDCADetails and wraps it
        /// in a new DCAdetails whose BasicDCAInfo holds that row. Other members of DCAdetails keep
        /// whatever their defaults are.
        /// </summary>
        public List<DCAdetails> GetCloseDCADetailsbyRoleid(int Roleid, string Type)
        {

            List<DCAdetails> dcadetails = new List<DCAdetails>();
            List<BasicDCADetails> basicdcadetails = new List<BasicDCADetails>();
            try
            {


                var getquery = "spGetCloseDetailsbyRoleid";

                basicdcadetails = dapperConnection.Query<BasicDCADetails>(getquery, new { roleID = Roleid, Type = Type }, commandType: CommandType.StoredProcedure).ToList();
                // Builds one wrapper per row, in the order the procedure returned them. An empty
                // result gives an empty list.
                foreach (var item in basicdcadetails)
                {
                    DCAdetails obj = new DCAdetails();
                    obj.BasicDCAInfo = item;
                    dcadetails.Add(obj);
                }
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseDCADetailsbyRoleid");
                throw ex;
            }
            return dcadetails;
        }

        /// <summary>
        /// Same procedure and arguments as the methods above, but the rows are mapped straight to
        /// SubDCAdetails with no wrapping.
        /// </summary>
        public List<SubDCAdetails> GetCloseSubDCADetailsbyRoleid(int Roleid, string Type)
        {
            List<SubDCAdetails> subdcadetails = new List<SubDCAdetails>();

            try
            {


                var getquery = "spGetCloseDetailsbyRoleid";


                subdcadetails = dapperConnection.Query<SubDCAdetails>(getquery, new { roleID = Roleid, Type = Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseDCADetailsbyRoleid");
                throw ex;
            }
            return subdcadetails;
        }

        /// <summary>
        /// Lists the financial years from a procedure that takes no inputs; the empty anonymous
        /// object supplies no parameters.
        /// </summary>
        public List<Years> GetAllFinancialYears()
        {
            List<Years> years = new List<Years>();

            try
            {

                var getquery = "spGetAllFinancialYears";


                years = dapperConnection.Query<Years>(getquery, new { }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllFinancialYears");
                throw ex;
            }
            return years;
        }

        /// <summary>
        /// Passes both strings to spGetCostCentersbyType unchanged. A null argument reaches the
        /// procedure as a database NULL, and how NULL filters is up to the procedure.
        /// </summary>
        public List<CostCenter> GetCostCentersbyType(string CCType, string SubType)
        {
            List<CostCenter> CC = new List<CostCenter>();

            try
            {

                var getquery = "spGetCostCentersbyType";


                CC = dapperConnection.Query<CostCenter>(getquery, new { CCType = CCType, SubType=SubType }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCentersbyType");
                throw ex;
            }
            return CC;
        }

        /// <summary>
        /// Returns the years the procedure links to one cost center code.
        /// </summary>
        public List<Years> GetYearsbyCCCode(string CCCode)
        {
            List<Years> years = new List<Years>();

            try
            {
                var getquery = "spGetYearsbyCCCode";

                years = dapperConnection.Query<Years>(getquery, new { CCCode = CCCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetYearsbyCCCode");
                throw ex;
            }
            return years;
        }

        /// <summary>
        /// Closing list of clients: same procedure and argument pattern as the bank list, mapped to
        /// AddClient.
        /// </summary>
        public List<AddClient> GetCloseClientDetailsbyRoleid(int Roleid, string Type)
        {
            List<AddClient> clientdetails = new List<AddClient>();
            try
            {

                var getquery = "spGetCloseDetailsbyRoleid";


                clientdetails = dapperConnection.Query<AddClient>(getquery, new { roleID = Roleid, Type = Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseClientDetailsbyRoleid");
                throw ex;
            }

            return clientdetails;
        }

        /// <summary>
        /// Closing list of sub-clients, mapped to AddSubClient; only the target type differs from
        /// the client list.
        /// </summary>
        public List<AddSubClient> GetCloseSubClientDetailsbyRoleid(int Roleid, string Type)
        {
            List<AddSubClient> subclientdetails = new List<AddSubClient>();
            try
            {

                var getquery = "spGetCloseDetailsbyRoleid";


                subclientdetails = dapperConnection.Query<AddSubClient>(getquery, new { roleID = Roleid, Type = Type }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseSubClientDetailsbyRoleid");
                throw ex;
            }

            return subclientdetails;
        }

        /// <summary>
        /// Returns the approved budget rows of one cost center joined to its name. Year decides
        /// which of two inline queries runs.
        /// </summary>
        public List<CCDetails> GetCCBudgetDetailsByCodeForReport(string CCCode,string Year)
        {
            List<CCDetails> ccdetails = new List<CCDetails>();

            try
            {
                // With no year, every approved row for the code is returned. With a year, rows
                // whose FYyear is NULL are still kept alongside rows that match. For example, rows
                // with FYyear A, B and NULL, queried with Year A, return the A row and the NULL
                // row.
                if(Year == null)
                {
                    // CC_Name joins the code and the name with " , " between them. BudgetValue and
                    // BalanceBudget are cast to DECIMAL(18,2).
                    var getquery = "SELECT CONCAT(CB.CCCode,' , ',CC.CC_Name) AS CC_Name, CAST(CB.BudgetValue AS DECIMAL(18,2)) AS BudgetValue,\r\n                                             CAST(CB.BalanceBudget AS DECIMAL(18,2))  AS BalanceBudget FROM CCBudget CB JOIN Cost_Center CC \r\n                                            ON CB.CCCode=CC.CC_Code WHERE CB.CCCode=@CCCode  AND CB.status='Approved'";
                    ccdetails = dapperConnection.Query<CCDetails>(getquery, new { CCCode = CCCode }).ToList();
                }
                else
                {
                    var getquery = "SELECT CONCAT(CB.CCCode,' , ',CC.CC_Name) AS CC_Name, CAST(CB.BudgetValue AS DECIMAL(18,2)) AS BudgetValue,\r\n                                             CAST(CB.BalanceBudget AS DECIMAL(18,2))  AS BalanceBudget FROM CCBudget CB JOIN Cost_Center CC \r\n                                            ON CB.CCCode=CC.CC_Code WHERE CB.CCCode=@CCCode  AND CB.status='Approved' AND (CB.FYyear IS NULL OR CB.FYyear= @Year)";
                    ccdetails = dapperConnection.Query<CCDetails>(getquery, new { CCCode = CCCode, Year = Year }).ToList();
                }

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetBudgetAssignedCCByID");
                throw ex;
            }
            return ccdetails;
        }

        /// <summary>
        /// Builds the DCA budget report rows for one cost center. With no year it adds computed
        /// rows for overhead, depreciation and interest. With a year it returns only the approved
        /// DCA budget rows for that year.
        /// </summary>
        public List<DCABudgetDetails> GetDCABudgetDetailsForReport(string CCCode, string Year)
        {
            List<DCABudgetDetails> ccdetails = new List<DCABudgetDetails>();
            DCABudgetDetails ccdet = new DCABudgetDetails();
            DCABudgetDetails ccdet1 = new DCABudgetDetails();
            try
            {
                if(Year == null)
                {
                    var ccdetailsquery = "spGetAssetsDepreciation";
                     // Runs spGetAssetsDepreciation with Type '2' and a null FYear, waiting up to
                     // 3000 seconds. If no row comes back, a fresh DCABudgetDetails is used
                     // instead, so reading Depvalue below cannot hit a null object.
                     ccdet = dapperConnection.QuerySingleOrDefault<DCABudgetDetails>(ccdetailsquery, new { CCCode = CCCode , Type='2', FYear = (string)null }, commandType: CommandType.StoredProcedure, commandTimeout: 3000) ?? new DCABudgetDetails();
                              

                    var ccdetailsquery1 = "spCCAccruedInterest";
                     // Gets the accrued-interest figure from spCCAccruedInterest with Type '3' and
                     // no date range. It falls back to a fresh object in the same way, so
                     // NewAccumulatedInterst can always be read.
                     ccdet1 = dapperConnection.QuerySingleOrDefault<DCABudgetDetails>(ccdetailsquery1, new { CCCode = CCCode,Type='3', FromDate = (string)null, ToDate = (string)null }, commandType: CommandType.StoredProcedure, commandTimeout: 3000) ?? new DCABudgetDetails();
                    // Appends computed rows with DCABudgetId '0' to the real DCA rows, where
                    // ConsumedBudget is budget minus balance with NULLs read as 0. Overhead gives
                    // one row per interest rate, each figure being the summed value times the rate
                    // / 100, rounded to 2 places; a budget of 1000, consumed 400 and rate 5 gives
                    // 50, 20 and 30. The depreciation row has the Value as budget, Depvalue as
                    // consumed and their difference as balance. The interest row has the Accrued
                    // value as budget and NewAccumulatedInterst as consumed.
                    var getquery = "SELECT DCABudgetId,DB.DCACode AS DCACode,D.DCAName AS DCAName,DCABudgetValue AS DCABudgetValue,\r\n                                        IFNULL(DCABudgetValue,0)-IFNULL(DCABudgetBalance,0) AS ConsumedBudget,DCABudgetBalance AS DCABudgetBalance  \r\n                                        from DCABudget DB JOIN DCA D ON DB.DCACode=D.DCACode where cccode=@CCCode AND DB.Status='Approved'"+
                            "union all Select '0' as DCABudgetId,'Over Head' as [DCACode],'Over Head' as [DCAName],Round((((i.[DCA Budget]) * i.InterestRate) / 100), 2) as [DCABudgetValue],Round((((i.[Consumed Budget]) * i.InterestRate) / 100), 2) as [ConsumedBudget],Round((((i.[DCA Budget] * i.InterestRate) / 100) - ((i.[Consumed Budget] * i.InterestRate) / 100)), 2) as [DCABudgetBalance] from (select  sum(IFNULL(y.DCABudgetValue, 0)) as [DCA Budget], sum(IFNULL((y.DCABudgetValue - y.DCABudgetBalance), 0)) as [Consumed Budget], InterestRate from CCAccruedValues d join DCABudget y on d.CCCode = y.CCCode where y.CCCode = @CCCode and y.status = 'Approved' and d.ReportType = 'Overhead' group by InterestRate)i union all SELECT '0' as DCABudgetId,'Depreciation Value' as [DCACode],'Depreciation Value' as [DCAName],Value as [DCABudgetValue], @Depvalue AS[ConsumedBudget],  (Value-@Depvalue) AS[DCABudgetBalance] FROM CCAccruedValues where CCCode = @CCCode and ReportType = 'Depreciation' Union All Select '0' as DCABudgetId,i.[dca code] as DCACode,i.[dca name] as [DCAName],IFNULL(i.[dca budget], 0)[DCABudgetValue],IFNULL(i.[consumed budget], 0)[ConsumedBudget],(i.[dca budget]-@NewAccumulatedInterst) as [DCABudgetBalance] from (Select '0' as DCABudgetId,'Interest on CC' as [DCA Code], 'Interest applicable negative cash status' as [DCA Name],(SELECT Value FROM CCAccruedValues WHERE CCCode = @CCCode and ReportType = 'Accrued') as [DCA Budget],@NewAccumulatedInterst as [Consumed Budget]) i ";
                    // Depvalue and NewAccumulatedInterst come from the two procedure results
                    // above. This order is required: this query cannot run until both calls have
                    // finished.
                    ccdetails = dapperConnection.Query<DCABudgetDetails>(getquery, new { CCCode = CCCode, Depvalue = ccdet.Depvalue, NewAccumulatedInterst = ccdet1.NewAccumulatedInterst }).ToList();
                }
                else
                {
                    // The year branch calls neither procedure and adds no computed rows. Rows with
                    // a NULL FYyear are included, as in the cost center query.
                    var getquery = "SELECT DCABudgetId,DB.DCACode AS DCACode,D.DCAName AS DCAName,DCABudgetValue AS DCABudgetValue,\r\n                                        IFNULL(DCABudgetValue,0)-IFNULL(DCABudgetBalance,0) AS ConsumedBudget,DCABudgetBalance AS DCABudgetBalance  \r\n                                        from DCABudget DB JOIN DCA D ON DB.DCACode=D.DCACode where cccode=@CCCode AND (FYyear is null OR FYyear=@Year) AND DB.Status='Approved'";
                    ccdetails = dapperConnection.Query<DCABudgetDetails>(getquery, new { CCCode = CCCode, Year = Year }).ToList();
                }
               
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCostCenters");
                throw ex;
            }
            return ccdetails;
        }


        /// <summary>
        /// Passes the filters to spDCABudgetDetailedSummary under the procedure's own names: CCCode
        /// goes in as CostCenter and Role as Roletype. DCACode, Year, Year1 and CCType keep their
        /// names.
        /// </summary>
        public List<BudgetReportDCASummary> GetDCABudgetDetailedSummary(string Role, string CCType, string CCCode, string DCACode, string Year, string Year1)
        {
            List<BudgetReportDCASummary> dcasummary = new List<BudgetReportDCASummary>();

            try
            {


                var getquery = "spDCABudgetDetailedSummary";


                dcasummary = dapperConnection.Query<BudgetReportDCASummary>(getquery, new { CostCenter = CCCode, DCACode = DCACode, Year = Year, Year1 = Year1, CCType = CCType, Roletype = Role }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCloseSubClientDetailsbyRoleid");
                throw ex;
            }

            return dcasummary;
        }


        /// <summary>
        /// Calls spClientInvoiceCalcultionForBudget twice with the same cost center and amounts.
        /// Flag 2 gives the invoice status rows and Flag 1 gives the invoice and budget consumption
        /// rows. TotalDCABudget is passed as BudgetConsumed and TotalCosumedDCABudget as
        /// RemainingBudget.
        /// </summary>
        public BudgetReportInvoiceData GetCCInvoiceSummary(string CCCode, decimal TotalDCABudget, decimal TotalCosumedDCABudget)
        {
            BudgetReportInvoiceData dcasummary = new BudgetReportInvoiceData();
            List<CCCInvoiceStatus> objCC = new List<CCCInvoiceStatus>();
            List<CCCInvoiceandBudgetConsumption> objCCBudget = new List<CCCInvoiceandBudgetConsumption>();

            try
            {
                var getquery = "spClientInvoiceCalcultionForBudget";

                objCC = dapperConnection.Query<CCCInvoiceStatus>(getquery, new { CostCenter = CCCode, BudgetConsumed=TotalDCABudget,RemainingBudget= TotalCosumedDCABudget , Flag=2}, commandType: CommandType.StoredProcedure).ToList();


                var getquery1 = "spClientInvoiceCalcultionForBudget";

                objCCBudget = dapperConnection.Query<CCCInvoiceandBudgetConsumption>(getquery1, new { CostCenter = CCCode , BudgetConsumed = TotalDCABudget, RemainingBudget = TotalCosumedDCABudget, Flag=1 }, commandType: CommandType.StoredProcedure).ToList();
                // Numbers the status rows from 1 in the order they were returned, so three rows
                // get Rowno 1, 2 and 3. The consumption rows are not numbered.
                int j = 1;
                foreach (var item in objCC)
                {
                    item.Rowno = j;
                    j = j + 1;
                }

                // Both lists are set only after both calls succeed. If either call fails, the
                // exception is rethrown and no partial result is returned.
                dcasummary.InvoiceStatusDetails = objCC;
                dcasummary.InvoiceAndBudgetConsumed = objCCBudget;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCCInvoiceSummary");
                throw ex;
            }

            return dcasummary;
        }


        /// <summary>
        /// Returns every client invoice that spGetAllclientInvoicebyCCCode gives for the cost
        /// center code.
        /// </summary>
        public List<ClientInvoiceCreation> GetAllInvoicebyCCCode(string CCCode)
        {
            List<ClientInvoiceCreation> invoiceCreation = new List<ClientInvoiceCreation>();

            try
            {
               

                var getquery = "spGetAllclientInvoicebyCCCode";


                invoiceCreation = dapperConnection.Query<ClientInvoiceCreation>(getquery, new { CCCode= CCCode }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetAllInvoicebyCCCode");
                throw ex;
            }

            return invoiceCreation;
        }

        public List<CostCenter> GetUserCC(int Roleid)
        {
            List<CostCenter> CC = new List<CostCenter>();

            try
            {
                var roleQuery = "Select ApplicableForCC from UserRole where UserRoleId=@Roleid ";
                var token = dapperConnection.QuerySingle<string>(roleQuery, new { Roleid = Roleid }, commandType: CommandType.Text);

                var getquery = "spGetUserCC";
                // The cost center list comes only from spGetUserCC, which is given the role id.
                CC = dapperConnection.Query<CostCenter>(getquery, new { Roleid = Roleid }, commandType: CommandType.StoredProcedure).ToList();
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetUserCC");
                throw ex;
            }
            return CC;
        }

        /// <summary>
        /// Lists users still waiting for this role to verify them. A user qualifies when their
        /// Status is neither Approved nor Rejected and equals LevelOfApproval minus 1 of a workflow
        /// level. That level must belong to this role and its MasterOperationID must equal the
        /// user's WorkFlowLevelId. For example, if that level has LevelOfApproval 3, users with
        /// status 2 are returned.
        /// </summary>
        public List<Users> GetVerificationUsers(int Roleid)
        {
            List<Users> moactivity = new List<Users>();

            try
            {
                var query = "Select UserID,UserName,u.Status Status,u.UserRoleId RoleID,u.WorkFlowLevelId WorkFlowLevelId,UserRoleCode UserRole from Users u"
                 + " inner join UserRole r on u.UserRoleId=r.UserRoleID where u.Status not in('Approved','Rejected') and u.status in" +
                 " (select LevelOfApproval-1 from WorkFlowLevels where UserRoleID=@Roleid and MasterOperationID=u.WorkFlowLevelId)";
                // AsList turns the Dapper result into the List the method returns. The role id is
                // bound as @Roleid in the subquery.
                moactivity = dapperConnection.Query<Users>(query, new { Roleid = Roleid }).AsList();

            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetVerificationUsers");
                throw ex;
            }
            return moactivity;
        }
    }
}
