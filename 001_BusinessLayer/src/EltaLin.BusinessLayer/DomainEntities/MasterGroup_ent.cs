namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System;
    using System.Data.Common;
    using System.Collections.Generic;


    #endregion

    #region DomainEntities
    /// <summary>
    /// GroupNameList, GrossProfitCalcList, GroupIdList and IncomeExpenditureList are single
    /// strings, not collections; only NatureofGroupsList is a List. The code that reads the strings
    /// decides how they are split. IncomeExpenditureId is an int and defaults to 0.
    /// </summary>
    public class MasterGroup
    {
        /// <summary>
        /// Id
        /// </summary>
      
        public int Id { get; set; }
        /// <summary>
        /// GroupId
        /// </summary>

        public string GroupId { get; set; }

        /// <summary>
        /// Nature Group Id
        /// </summary>
      
        public string NatureGroupId { get; set; }

        /// <summary>
        /// Group Name
        /// </summary>
      
        public string GroupName { get; set; }

        /// <summary>
        /// Group Description
        /// </summary>
       public string GroupDesc { get; set; }

        /// <summary>
        /// Grouptype
        /// </summary>
        public string Grouptype { get; set; }

        /// <summary>
        /// Gross Profit Calc
        /// </summary>
        public string GrossProfitCalc { get; set; } 

       /// <summary>
        /// Status
        /// </summary>
       public string Status { get; set; } 

        /// <summary>
        /// Createdby
        /// </summary>
       
       public string Createdby { get; set; } 

        /// <summary>
        /// CreatedDate
        /// </summary>
        public DateTime CreatedDate { get; set; } 

        /// <summary>
        /// ApprovalNote
        /// </summary>
        public string ApprovalNote { get; set; }


        /// <summary>
        /// GroupName List 
        /// </summary>
     
        public string GroupNameList { get; set; } 

        /// <summary>
        /// Gross Profit Calc List
        /// </summary>

        public string GrossProfitCalcList { get; set; } 

        /// <summary>
        /// GroupId List
        /// </summary>
        
        public string GroupIdList { get; set; } 


        /// <summary>
        /// Action
        /// </summary>
      
        public string Action { get; set; }

        /// <summary>
        /// Income Expenditure Id
        /// </summary>

        public int IncomeExpenditureId { get; set; }

        /// <summary>
        /// Income Expenditure List
        /// </summary>
        public string IncomeExpenditureList { get; set; } 

        /// <summary>
        /// Income Expenditure
        /// </summary>
        public string IncomeExpenditure { get; set; }


        /// <summary>
        /// Natrue group name
        /// </summary>

        public string NatureGroupName { get; set; } 

        /// <summary>
        /// Role Id
        /// </summary>

        public int RoleId { get; set; } 

        /// <summary>
        /// Nature of group list
        /// </summary>

        public List<NaturOfGroups> NatureofGroupsList { get; set; }

        /// <summary>
        /// An int, so it reads as 0 when not assigned.
        /// </summary>
        public int MOID { get; set; }
    }

    #endregion
}
