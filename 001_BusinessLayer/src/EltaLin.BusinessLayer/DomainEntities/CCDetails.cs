/*
 * Declares CCDetails, a cost-centre row whose id and budget id are ints and whose budget and
 * balance figures are strings, so any arithmetic on them needs parsing first. AssignDCABudget uses
 * it as the element type of its budgerCClist.
 */
namespace EltaLin.BusinessLayer.DomainEntities
{
    public class CCDetails
    {
        public int CC_Id { get; set; }
        public string CC_Code { get; set; }
        public string CC_Name { get; set; }
        public string CC_Type { get; set; }
        public string BudgetValue { get; set; }
        public string BalanceBudget { get; set; }
        public string FYyear { get; set; }
        public string CreatedDate { get; set; }
        public int CCBudgetId { get; set; }
        public string State { get; set; }
        public string Status { get; set; }
        public string CC_SubType { get; set; }
    }
}
