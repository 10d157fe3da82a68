/*
 * Checks login credentials against the database and returns a UserInformation describing the
 * match. The constructor builds one MySqlConnection that both lookup methods share through Dapper.
 * Each method Base64-encodes the supplied password and runs a parameterized query; on a single
 * match it sets isValidUser to true, and with no match it returns a fresh object whose isValidUser
 * is false. Any exception is logged with a method label and rethrown to the caller.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;
using System.Linq;
using Dapper;
using EltaLin.DataLayer.DataEntities.SecurityDataEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using TalvaroTestApplication.Utilities;
using System.Text;

namespace EltaLin.DataLayer
{
    public partial class SecurityDataLayer
    {
        private readonly Database _namedDb;
        /// <summary>
        /// This field is read when an instance is built; a missing setting falls back to "60",
        /// while a non-numeric value makes Convert.ToInt32 throw during construction.
        /// </summary>
        private readonly int _commandTimeOut = Convert.ToInt32(ConfigurationManager.AppSettings["CommandTimeoutSettingValue"] ?? "60");
        /// <summary>
        /// Both lookup methods share this connection; Dapper opens it for each query when it is
        /// closed and closes it again afterwards, so no explicit Open is needed.
        /// </summary>
        readonly IDbConnection dapperConnection;
        NLogHelper _logHelper;
        private static readonly string _dataLayer = "Security Data Layer ";
        public SecurityDataLayer()
        {
            var dbProvider = new DatabaseProviderFactory();
            _namedDb = dbProvider.Create("TalvaroLocalDb");

            // The Enterprise Library database and the Dapper connection both come from the same
            // connection-string name; if that entry is missing, the indexer returns null and the
            // constructor throws.
            dapperConnection = new MySqlConnection(ConfigurationManager.ConnectionStrings["TalvaroLocalDb"].ConnectionString);

            _logHelper = new NLogHelper();
        }

        public UserInformation GetValidUser(string userName, string passWord)
        {
            var userInformation = new UserInformation();
            try
            {
                // The password is compared as the Base64 of its UTF-8 bytes, so the stored column
                // must hold the same encoding; for example, "abc" becomes "YWJj".
                string encdata1 = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(passWord));

                // The inner query gathers an approved user's cost-center codes three ways with
                // GROUP_CONCAT, and the outer SUBSTRING calls strip the leading prefix. For codes
                // A and B, CCCode ",A ,B" is returned as ccCodes "A ,B", and PMCCCode ",'A' ,'B'"
                // is returned as pmCodes "'A' ,'B'". The column aliases match UserInformation
                // member names so that Dapper can fill them.
                const string Sql = "Select i.userName,i.userPassword,i.UserRoleId,i.UserRoleCode,i.UID,SUBSTRING(i.CCCode, 2, LEN(i.CCCode) - 1) AS ccCodes,SUBSTRING(i.CC_Name, 5, LEN(i.CC_Name) - 4) AS ccCodeswithnames,SUBSTRING(i.PMCCCode, 2, LEN(i.PMCCCode) - 1) AS pmCodes,i.isFirstTimeLogin isFirstTimeLogin from(" +
                                   "Select UserName As userName,[Password] As userPassword, UA.UserRoleId As[UserRoleId], UserRoleCode As[UserRoleCode], u.UserID as UID,u.isFirstTimeLogin,(SELECT GROUP_CONCAT(DISTINCT CONCAT(',', '''', CCCode, '''') ORDER BY CCCode SEPARATOR ' ') From UserCostCenters Where" +
                                   "    U.Status = 'Approved' and userid = u.UserID) AS PMCCCode,(SELECT GROUP_CONCAT(DISTINCT CONCAT(' | | ', UCC.CCCode, '-', CC.CC_Name) SEPARATOR ' ') From UserCostCenters UCC JOIN Cost_Center CC ON UCC.CCCode = CC.CC_Code " +
                                   "Where" +
                                   "    U.Status = 'Approved' and userid = u.UserID) As CC_Name ,(SELECT GROUP_CONCAT(DISTINCT CONCAT(',', CCCode) ORDER BY CCCode SEPARATOR ' ') From UserCostCenters Where" +
                                   "    U.Status = 'Approved' and userid = u.UserID) As CCCode From Users U join UserAccess UA on U.UserId = UA.UserId join UserRole UR on UA.UserRoleId = UR.UserRoleId " +
                                   "Where" +
                                   "    UserName = @userName and Password = @passWord and U.Status = 'Approved')i";

                // SingleOrDefault returns null when no row matches and throws when more than one
                // row does; that exception is caught below, logged and rethrown.
                var validUser = dapperConnection.Query<UserInformation>(Sql, new { userName, passWord = encdata1 }).SingleOrDefault();
                if (validUser != null)
                {
                    userInformation = validUser;
                    userInformation.isValidUser = true;
                    const string Gstsql = "Select IsFirmExist from Firm";
                    // The flag comes from the Firm table: zero rows give false, and more than one
                    // row makes SingleOrDefault throw.
                    if (dapperConnection.Query<bool>(Gstsql).SingleOrDefault())
                    {
                        userInformation.IsFirmexist = true;
                    }
                    else
                    {
                        userInformation.IsFirmexist = false;
                    }
                }
            }
            catch(Exception ex)
            {
                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex,"0",_dataLayer+"GetValidUser");
                throw ex;

            }
            return userInformation;
        }

        public UserInformation GetValidEmployee(string userName, string passWord)
        {
            var userInformation = new UserInformation();
            try
            {
                string encdata2 = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(passWord));

                // Only employees whose Status is not 'Left' can match. The returned columns fill
                // userName, IsFirstTimeLogin and FirstName, and this method never checks the Firm
                // table, so IsFirmexist stays false.
                const string Sql = "Select UserName userName,Password,isFirstTimeLogin  IsFirstTimeLogin,FirstName from EmpolyeeInfo where Status!='Left' and UserName=@userName and Password=@passWord";

                // This follows the same matching rule as GetValidUser: no row leaves isValidUser
                // false, and two or more rows throw.
                var validEmployee = dapperConnection.Query<UserInformation>(Sql, new { userName, passWord = encdata2 }).SingleOrDefault();
                if (validEmployee != null)
                {
                    userInformation = validEmployee;
                    userInformation.isValidUser = true;
                }
            }
                
            catch (Exception ex)
            {

                
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex,"0",_dataLayer+"GetValidUser");
                throw ex;
            }
            return userInformation;
        }
    }
}
