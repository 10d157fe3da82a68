/*
 * Builds and runs MySQL-style reports over the CashBook table: voucher rows with formatted dates
 * and amounts, credit and debit totals, and the list of nature-of-group records. Both report
 * methods read the same request object. Each first builds a shared filter string, condition, from
 * the date range, the DCA/sub-DCA or IT code, and the paid-to and paid-against selections. It then
 * picks a complete query by the caller's role and by which selections hold the literal values
 * Select or SelectAll. Values reach SQL as named parameters through Dapper on dapperConnection,
 * and failures are logged with _logHelper and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Dynamic;
using System.Data.Common;
using EltaLin.DataLayer.Data_Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using TalvaroTestApplication.Utilities;

namespace EltaLin.DataLayer
{
    public partial class AccountsDataLayer
    {
        /// <summary>
        /// Returns voucher rows for a cash voucher report by building a WHERE fragment and then
        /// choosing one of several query shapes. The shapes differ in how rows are tied to a cost
        /// center: by CCCode, by Paid_Against, by a union of both, or by the user's assigned cost
        /// centers. Every shape selects the same columns in the same order, so each maps onto
        /// CashBook the same way.
        /// </summary>
        public List<CashBook> GetCashVocherRepostDetails(GetCashVocher getCashvocher)
        {
            // Stays an empty list unless the query runs successfully, because an exception is
            // rethrown before this value could be returned.
            List<CashBook> results = new List<CashBook>();
            try
            {
                // In this method Paid_Against comes from PaidAgainstCC and paidTo from PaidToCC;
                // the totals method below assigns these two request fields the other way round.
                string Paid_Against = getCashvocher.PaidAgainstCC;
                string paidTo = getCashvocher.PaidToCC;
                string DCA = getCashvocher.DCA;
                string subDca = getCashvocher.SubDCA;
                // Dates stay strings and are compared inside SQL, so their text format must be one
                // the database can compare against ModifiedDate.
                string FromDate = getCashvocher.Fromdate;
                string ToDate = getCashvocher.Todate;
                string ReportBy = getCashvocher.ReportBy;
                string ITCode = getCashvocher.ITCode;
                string Role = getCashvocher.Role;
                string User = getCashvocher.User;
                string SessionCC = getCashvocher.SessionCC;
                // Every query ends with this fragment, so each new clause must start with a space
                // and "and" to join cleanly after an existing WHERE.
                string condition = "";
                // Both ends are inclusive. A row whose ModifiedDate equals ToDate is kept, and so
                // is one equal to FromDate.
                condition += " and (ModifiedDate >= @FromDate and ModifiedDate <= @ToDate)";
                string query = "";
               

                // ReportBy picks which code filter applies: DCA adds the DCA and sub-DCA checks,
                // IT adds the IT code check, and any other value adds neither.
                if (ReportBy == "DCA")
                {
                    // Select and SelectAll both mean no specific DCA was chosen, so no DCACode
                    // clause is added. For example, DCA = "SelectAll" leaves all DCA codes in the
                    // result.
                    if (DCA != "Select" && DCA != "SelectAll")
                    {
                        condition += " and DCACode=@DCA";
                    }
                    // Checked on its own, so a sub-DCA can narrow the result even when the DCA
                    // itself is left unfiltered.
                    if (subDca != "Select" && subDca != "SelectAll")
                    {
                        condition += " and SubDca=@SubDca";
                    }                 
                }
                else if (ReportBy == "IT")
                {
                    // Same rule as the DCA filter: only a concrete IT code adds an ITCode equality
                    // clause.
                    if (ITCode != "Select" && ITCode != "SelectAll")
                    {
                        condition += " and ITCode=@ITCode";
                    }
                }

                // Runs only when a concrete paid-to value and a paid-against value other than
                // Select were both given. It then adds one Paid_Against or CCCode clause based on
                // the role.
                if (paidTo != "SelectAll" && paidTo != "Select" && Paid_Against != "Select")
                {
                    // Privileged roles filter on the Paid_Against column, and every role not
                    // listed here filters on CCCode instead.
                    if ((Role == "HoAdmin" || Role == "Auditor" || Role == "Sr.Accountant" || Role == "SuperAdmin" || Role == "Project Manager" || Role == "Chairman Cum Managing Director"))
                    {
                        // The same list minus Auditor. An Auditor therefore always gets the plain
                        // Paid_Against equality clause, while the others get the null check when
                        // both selections match.
                        if (Role == "Project Manager" || Role == "Sr.Accountant" || Role == "HoAdmin" || Role == "SuperAdmin" || Role == "Chairman Cum Managing Director")
                        {
                            // When both selections name the same cost center, only rows with no
                            // Paid_Against value are kept. For example, HoAdmin with both set to
                            // one cost center adds "Paid_Against is null".
                            if (paidTo == Paid_Against)
                            {
                                condition += " and Paid_Against is null ";
                            }
                            else
                            {
                                condition += " and Paid_Against=@Paid_Against";
                            }
                        }
                        else
                        {
                            condition += " and Paid_Against=@Paid_Against";
                        }
                    }
                    else
                    {
                        // Reached by roles outside the privileged list. Here the paid-against
                        // value is matched against the row's own CCCode column rather than
                        // Paid_Against.
                        condition += " and CCCode=@Paid_Against";
                    }
                }

                // Adds a Paid_Against clause by role, with an Accountant whose session cost center
                // equals the paid-against value getting the null check instead.
                if (paidTo != "SelectAll" && paidTo != "Select" && paidTo == "Select")
                {
                    if ((Role == "HoAdmin" || Role == "Auditor" || Role == "Sr.Accountant" || Role == "SuperAdmin" || Role == "Project Manager" || Role == "Chairman Cum Managing Director"))
                    {
                        condition += " and Paid_Against=@Paid_Against";
                    }
                    else if (Role == "Accountant" && SessionCC == Paid_Against)
                    {
                        condition += " and Paid_Against is null ";
                    }
                    else
                    {
                        condition += " and Paid_Against=@Paid_Against";
                    }
                }

                // Query selection starts here. These five roles share one set of shapes, Project
                // Manager has its own, and every other role ties rows to the session cost center.
                if ((Role == "HoAdmin" || Role == "Auditor" || Role == "Sr.Accountant" || Role == "SuperAdmin" || Role == "Chairman Cum Managing Director"))
                {
                    // No paid-to chosen but a paid-against cost center given: the result unions
                    // rows owned by that cost center with no Paid_Against and rows paid against
                    // it.
                    if (paidTo == "Select" && Paid_Against != "Select")
                    {
                        // Dates are formatted as day, abbreviated month and year, with the spaces
                        // replaced by hyphens. Amounts are cast to text and a trailing ".0000" is
                        // shortened, so 150.0000 shows as 150.00 while 150.2500 is left as is. The
                        // Debit/Credit test drops rows with zero debit and a NULL credit, because
                        // a NULL cast compares as unknown rather than true. The condition is
                        // repeated in both halves because each SELECT of a UNION ALL needs its own
                        // WHERE. The final ORDER BY sorts the combined result, newest first, with
                        // Id as tie-breaker.
                        query = "Select Id, REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-') as VoucherDate,"
                            + "VoucherId,Remarks,PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(Debit AS CHAR), '.0000', '.00') Debit,REPLACE(CAST(Balance AS CHAR), '.0000', '.00') Balance from CashBook where Id > 0 "
                            + "and CCCode = @Paid_Against and Paid_Against is NULL and (Debit != '0' OR CAST(Credit AS CHAR)<> 'NULL') " + condition + " union all "
                            + "Select Id, REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-')"
                            + "as ModifiedDate,REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-') as VoucherDate,VoucherId,Remarks,PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(Debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(Balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where Id > 0 "
                            + "and(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and Paid_Against = @Paid_Against " + condition + " "
                            + "order by ModifiedDate desc, Id desc";
                    }
                    else if (paidTo != "Select" && paidTo != "SelectAll" && Paid_Against != "Select")
                    {
                        // Same column list as the union above, but a single SELECT over CCCode.
                        // The condition follows directly because it begins with a space.
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @Paid_Against" + condition + " order by "
                            + " ModifiedDate desc, id desc";
                    }
                    else if (paidTo != "SelectAll" && Paid_Against != "")
                    {
                        
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @Paid_Against" + condition + " order by "
                            + " ModifiedDate desc, id desc";
                    }
                    else if (paidTo == "SelectAll" && Paid_Against != "Select")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                                + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                                + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                                + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                                + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                                + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                                + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @Paid_Against" + condition + " order by "
                                + " ModifiedDate desc, id desc";
                    }
                    else if (Paid_Against == "Select" && paidTo == "SelectAll")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') " + condition + " " +
                            "order by ModifiedDate desc, id desc";
                    }
                    else if (Paid_Against == "Select" && paidTo != "SelectAll" && paidTo != "Select")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                                + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                                + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                                + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                                + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                                + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                                + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and Paid_Against is not null " + condition + " order by"
                                + " ModifiedDate desc,Id desc";
                    }
                }
                else if (Role == "Project Manager")
                {
                    // Project Manager uses the same union as the privileged roles when only a
                    // paid-against cost center is given.
                    if (paidTo == "Select" && Paid_Against != "Select")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @Paid_Against and Paid_Against is null" + condition +
                            " union all Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-') as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and Paid_Against = @Paid_Against"
                            + condition + " order by ModifiedDate desc, Id desc";
                    }
                    else if (paidTo != "Select" && paidTo != "SelectAll" && Paid_Against != "Select")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @Paid_Against"
                            + condition + " order by ModifiedDate desc, id desc";
                    }
                    else if (paidTo != "SelectAll" && Paid_Against != "Select")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @Paid_Against"
                            + condition + " order by ModifiedDate desc, Id desc";
                    }
                    else if (paidTo == "SelectAll" && Paid_Against != "Select")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @Paid_Against"
                            + condition + " order by ModifiedDate desc, Id desc";
                    }
                    else if (Paid_Against == "Select" && paidTo == "SelectAll")
                    {
                        // Here condition comes before the CCCode IN clause; both are ANDed, so the
                        // order does not change the result.
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') " + condition + " and CCCode in"
                            + " (Select CCCode from UserCostCenters uc join Users u on u.UserID=uc.UserId where u.UserName = @User) order by ModifiedDate desc, id desc";
                    }
                    else if (Paid_Against == "Select" && paidTo != "SelectAll" && paidTo != "Select")
                    {
                        query = "Select Id, REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-') as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and Paid_Against in"
                            + " (Select CCCode from UserCostCenters uc join Users u on u.UserID=uc.UserId where u.UserName = @User) " + condition + " order by ModifiedDate desc, Id desc";
                    }
                }
                else
                {
                    // Other roles, such as Accountant, use SessionCC from the request as the
                    // owning cost center rather than the chosen paid-against one.
                    if (paidTo == "Select")
                    {
                        // The first half takes rows owned by the session cost center with no
                        // Paid_Against value. The second half takes rows paid against the chosen
                        // cost center, and the two are combined and sorted together.
                        query = " Select Id, REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-') as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @SessionCC"
                            + " and paid_against is null " + condition + " union all Select Id, REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-') as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and Paid_Against = @Paid_Against"
                            + condition + " order by ModifiedDate desc, id desc";
                    }
                    else if (paidTo != "Select" && paidTo != "SelectAll" && Paid_Against != "Select")
                    {
                        // A concrete paid-to value limits the result to rows owned by the session
                        // cost center, narrowed further by the clauses in condition.
                        query = "Select Id, REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-') as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @SessionCC" +
                            condition + " order by ModifiedDate desc, id desc";
                    }
                    else if(Paid_Against != "SelectAll")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and CCCode = @SessionCC"
                            + condition + " order by ModifiedDate desc, id desc";
                    }
                    else if (Paid_Against == "Select" && paidTo == "SelectAll")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL')  and CCCode = @SessionCC"
                            + condition + " order by ModifiedDate desc, id desc";
                    }
                    else if (Paid_Against == "Select" && paidTo != "SelectAll" && paidTo != "Select")
                    {
                        query = "Select Id,REPLACE(DATE_FORMAT(ModifiedDate,'%d %b %Y'), ' ', '-') as ModifiedDate,"
                            + "REPLACE(DATE_FORMAT(VoucherDate,'%d %b %Y'), ' ', '-')as VoucherDate,VoucherId,Remarks,"
                            + "PaidTo,CCCode,Paid_Against,DCACode,SubDca,ITCode,"
                            + "REPLACE(CAST(Credit AS CHAR), '.0000', '.00') Credit,"
                            + "REPLACE(CAST(debit AS CHAR), '.0000', '.00') Debit,"
                            + "REPLACE(CAST(balance AS CHAR), '.0000', '.00') Balance "
                            + "from CashBook where id > 0 AND(Debit != '0' OR CAST(Credit AS CHAR) <> 'NULL') and Paid_Against is not null " + condition + " order by"
                            + " ModifiedDate desc, Id desc";
                    }
                }
                // Dapper binds each @name in the query to the same-named property of the anonymous
                // object. SubDca is renamed so @SubDca finds it, and each column is mapped onto
                // the CashBook property of the same name.
                results = dapperConnection.Query<CashBook>(query, new { FromDate, ToDate, DCA, SubDca = subDca, ITCode, Paid_Against, SessionCC, User }).AsList();
            }
            catch (Exception ex)
            {
                // Logs the exception under this method's name and then rethrows it, so callers see
                // the failure instead of an empty list.
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCashVocherRepostDetails");
                throw ex;
            }
            return results;
        }

        /// <summary>
        /// Returns credit and debit sums for the same report filters, using IFNULL and a
        /// Decimal(20,2) cast, so an empty match yields 0.00 rather than NULL. Union shapes return
        /// two rows, one per half, and the caller must add them to get one figure.
        /// </summary>
        public List<CashBookTotal> GetCashVocherRepostTotal(GetCashVocher getCashvocher)
        {
            List<CashBookTotal> results = new List<CashBookTotal>();
            try
            {
                // Here Paid_Against is read from PaidToCC and paidTo from PaidAgainstCC. Both are
                // bound, as @Paid_Against and @paidTo, so the queries below use each name
                // accordingly.
                string Paid_Against = getCashvocher.PaidToCC;
                string paidTo = getCashvocher.PaidAgainstCC;
                string DCA = getCashvocher.DCA;
                string subDCA = getCashvocher.SubDCA;
                string FromDate = getCashvocher.Fromdate;
                string ToDate = getCashvocher.Todate;
                string ReportBy = getCashvocher.ReportBy;
                string ITCode = getCashvocher.ITCode;
                string Role = getCashvocher.Role;
                string User = getCashvocher.User;
                string SessionCC = getCashvocher.SessionCC;
                // Built the same way as in the row report: the date range first, then optional
                // code and cost center clauses.
                string condition = "";

                condition += " and (ModifiedDate >= @FromDate and ModifiedDate <= @ToDate)";
                string query = "";
                // Each filter here checks ReportBy in its own condition rather than in an
                // enclosing branch, giving the same effect: DCA and sub-DCA only for DCA reports,
                // IT code only for IT reports.
                if (DCA != "Select" && DCA != "SelectAll" && ReportBy == "DCA")
                {
                    condition += " and DCACode=@DCA";
                }
                if (subDCA != "Select" && subDCA != "SelectAll" && ReportBy == "DCA")
                {
                    condition += " and SubDca=@SubDca";
                }
                if (ITCode != "Select" && ITCode != "SelectAll" && ReportBy == "IT")
                {
                    condition += " and ITCode=@ITCode";
                }
                // Unlike the row report, the paid-against side is tested against an empty string
                // rather than against Select.
                if (paidTo != "SelectAll" && paidTo != "Select" && Paid_Against != "")
                {                    
                    // Privileged roles match the Paid_Against column against @paidTo, and other
                    // roles match CCCode against it.
                    if ((Role == "HoAdmin" || Role == "Auditor" || Role == "Sr.Accountant" || Role == "SuperAdmin" || Role == "Project Manager" || Role == "Chairman Cum Managing Director"))
                    {
                        if (Role == "Project Manager" || Role == "Sr.Accountant" || Role == "HoAdmin" || Role == "SuperAdmin" || Role == "Chairman Cum Managing Director")
                        {
                            // Matching selections keep only rows without a Paid_Against value. For
                            // example, SuperAdmin with both fields set to one cost center adds
                            // "Paid_Against is null".
                            if (Paid_Against == paidTo)
                            {
                                condition += " and Paid_Against is null ";
                            }
                            else
                            {
                                condition += " and Paid_Against=@paidTo";
                            }
                        }
                        else
                        {
                            condition += " and Paid_Against=@paidTo";
                        }
                    }
                    else
                    {
                        condition += " and CCCode=@paidTo";
                    }
                }
                // Runs when the paid-to side is empty but a paid-against value is concrete. An
                // Accountant whose session cost center equals it gets the null check, and everyone
                // else gets Paid_Against = @paidTo.
                if (paidTo != "SelectAll" && paidTo != "Select" && Paid_Against == "")
                {
                    if ((Role == "HoAdmin" || Role == "Auditor" || Role == "Sr.Accountant" || Role == "SuperAdmin" || Role == "Project Manager" || Role == "Chairman Cum Managing Director"))
                    {
                        condition += " and Paid_Against=@paidTo";
                    }
                    else if (Role == "Accountant" && SessionCC == paidTo)
                    {
                        condition += " and Paid_Against is null ";
                    }
                    else
                    {
                        condition += " and Paid_Against=@paidTo";
                    }
                }                

               
                // Totals use the same role grouping as the row report: five privileged roles, then
                // Project Manager, then everyone else.
                if ((Role == "HoAdmin" || Role == "Auditor" || Role == "Sr.Accountant" || Role == "SuperAdmin" || Role == "Chairman Cum Managing Director"))
                {
                    // UNION ALL returns two total rows, one per half. For example, owned rows
                    // summing to credit 100 and paid-against rows summing to credit 50 yield two
                    // CashBookTotal entries, 100.00 and 50.00.
                    if (paidTo == "Select" && Paid_Against != "")
                    {
                        // Each half carries its own copy of condition so the date and code filters
                        // apply to both sums.
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit), 0) AS Decimal(20, 2)) DebitTotal from CashBook where id > 0 and CCCode = @Paid_Against" +
                                " and paid_against is null " + condition + " union all " + "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit), 0) AS Decimal(20, 2)) DebitTotal from CashBook where id > 0 and Paid_Against = @Paid_Against" +
                                "   " + condition;
                    }
                    else if (paidTo != "Select" && paidTo != "SelectAll" && Paid_Against != "")
                    {
                        // A single SELECT, so exactly one total row is returned, 0.00 when nothing
                        // matches.
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where Id>0 and CCCode = @Paid_Against" + condition + " ";
                    }
                    else if (paidTo != "SelectAll" && Paid_Against != "")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@Paid_Against" + condition + "";
                    }
                    else if (paidTo == "SelectAll" && Paid_Against != "")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@Paid_Against" + condition + "";
                    }
                    else if (Paid_Against == "" && paidTo == "SelectAll")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 " + condition + "";
                    }
                    else if (Paid_Against == "" && paidTo != "SelectAll" && paidTo != "Select")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and Paid_Against is not null " + condition + "";
                    }
                }
                else if (Role == "Project Manager")
                {
                    // Project Manager totals follow the same union shape as the privileged roles
                    // for this case.
                    if (paidTo == "Select" && Paid_Against != "")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode = @Paid_Against" +
                                " and paid_against is null " + condition + " union all " + "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit), 0) AS Decimal(20, 2)) DebitTotal from CashBook where id > 0 " +
                                "and Paid_Against = @Paid_Against " + condition + "";
                    }
                    else if (paidTo != "Select" && paidTo != "SelectAll" && Paid_Against != "")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@Paid_Against" + condition + "";
                    }
                    else if (paidTo != "SelectAll" && Paid_Against != "")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@Paid_Against" + condition + "";
                    }
                    else if (paidTo == "SelectAll" && Paid_Against != "")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@Paid_Against" + condition + "";
                    }
                    else if (Paid_Against == "" && paidTo == "SelectAll")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 " + condition + 
                            " and CCCode in (Select CCCode from UserCostCenters uc join Users u on u.UserID=uc.UserId where u.UserName = @User)";
                    }
                    else if (Paid_Against == "" && paidTo != "SelectAll" && paidTo != "Select")
                    {
                        query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and Paid_Against in" +
                                " (Select CCCode from UserCostCenters uc join Users u on u.UserID=uc.UserId where u.UserName = @User) " + condition + "";
                    }
                }
                else if (paidTo == "Select")
                {
                    query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@Paid_Against" +
                            " and Paid_Against is null " + condition + " union all " + "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from " +
                            "CashBook where id>0 and Paid_Against=@Paid_Against " + condition + "";
                }
                else if (paidTo != "Select" && paidTo != "SelectAll" && Paid_Against != "")
                {
                    query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and paid_against=@SessionCC" + condition + "";
                }
                else if (paidTo != "SelectAll")
                {
                    query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@SessionCC" + condition + "";
                }
                else if (Paid_Against == "" && paidTo == "SelectAll")
                {
                    query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and CCCode=@SessionCC" + condition + "";
                }
                else if (Paid_Against == "" && paidTo != "SelectAll" && paidTo != "Select")
                {
                    query = "Select CAST(IFNULL(sum(Credit),0) AS Decimal(20,2)) CreditTotal,CAST(IFNULL(sum(Debit),0) AS Decimal(20,2)) DebitTotal from CashBook where id>0 and paid_against is not null " + condition + "";
                }

                // Binds paidTo in addition to the row report's parameters, because the clauses
                // above reference @paidTo. Each SELECT in the query yields one CashBookTotal.
                results = dapperConnection.Query<CashBookTotal>(query, new { FromDate, ToDate, DCA, SubDca = subDCA, ITCode, paidTo, Paid_Against, SessionCC, User }).AsList();
            }
            catch (Exception ex)
            {
                // Logs the failure with its method label and rethrows it, so callers never receive
                // a partial total list.
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetCashVocherRepostDetails");
                throw ex;
            }

            return results;
        }      

        /// <summary>
        /// Reads every NatureOfGroup row with no filter or ordering clause and maps NatureGroupId
        /// and NatureGroupName onto NaturOfGroups by column name.
        /// </summary>
        public List<NaturOfGroups> GetNatureofGroups()
        {
            List<NaturOfGroups> results = new List<NaturOfGroups>();
            try
            {
               string query = "  Select NatureGroupId,NatureGroupName from NatureOfGroup";
              
                // No parameters are needed because the query has no placeholders.
                results = dapperConnection.Query<NaturOfGroups>(query).AsList();
            }
            catch (Exception ex)
            {
                // Logs under this method's name and rethrows, so an empty list is returned only
                // when the table itself has no rows.
                _logHelper.LogException(TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, "", TalvaroTestApplication.Utilities.UserMessages.TalvaroAPI, ex, "0", _dataLayer + "GetNatureofGroups");
                throw ex;
            }

            return results;
        }
    }

}
