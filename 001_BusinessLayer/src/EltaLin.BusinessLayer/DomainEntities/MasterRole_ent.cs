namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System.Data.Common;

    #endregion

    #region DomainEntities
    /// <summary>
    /// Verify, Approve, Read and Reject are strings rather than bools, so callers must agree on the
    /// exact text that marks a permission.
    /// </summary>
    public class MasterRole
    {

        /// <summary>
        /// Role Id
        /// </summary>
       
        public int RoleId { get; set; }

        /// <summary>
        /// OperationCode
        /// </summary>

        public string OperationCode { get; set; }

        /// <summary>
        /// Verify
        /// </summary>

        public string Verify { get; set; }

        /// <summary>
        /// Approve
        /// </summary>

        public string Approve { get; set; }

        /// <summary>
        /// Read
        /// </summary>

        public string Read { get; set; }

        /// <summary>
        /// Reject
        /// </summary>

        public string Reject { get; set; }
    }

    #endregion
}
