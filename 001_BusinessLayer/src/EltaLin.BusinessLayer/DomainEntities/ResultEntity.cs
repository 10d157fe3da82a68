namespace EltaLin.BusinessLayer.DomainEntities
{
    #region Using Directives

    using System.Data.Common;

    #endregion

    /// <summary>
    /// Entity for ResultEntity
    /// </summary>
    #region DomainEntities

    /// <summary>
    /// Entity for ErrorDetails
    /// </summary>
    public class ErrorDetailsEntity
    {
        /// <summary>
        /// Error Code
        /// </summary>
       
        public int ErrorCode { get; set; }

        /// <summary>
        /// Error Message
        /// </summary>
       
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Entity for ResultEntity
    /// </summary>
    public class ResultEntity
    {
        /// <summary>
        /// Success
        /// </summary>
       
        public bool Success { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        
        public string Message { get; set; }

        /// <summary>
        /// ErrorDetails
        /// </summary>

        public ErrorDetailsEntity ErrorDetails { get; set; }
    }


    #endregion
}
