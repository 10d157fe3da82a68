/*
 * Checks a user name and password through SecurityDataLayer and returns a ResponseResult whose
 * Data is the data-layer UserInformation mapped to the domain type with AutoMapper's static
 * Mapper. Each instance builds its own data layer and log helper in its constructor. On any
 * exception, the methods log it with a context string built from _businessLayer and the method
 * name, then rethrow it.
 */
using EltaLin.BusinessLayer.DomainEntities.SecurityDomainEntities;
using EltaLin.DataLayer;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.Interfaces;
using System;
using AutoMapper;
using TalvaroTestApplication.Utilities;

namespace EltaLin.BusinessLayer
{
    public class SecurityBusiness : ISecurityBusinessInterface
    {
        SecurityDataLayer securityDbContext;
        INLogHelper _logHelper;
        public SecurityBusiness()
        {
            // Both dependencies are created here rather than passed in, so every SecurityBusiness
            // instance owns its own data layer and logger.
            securityDbContext = new SecurityDataLayer();
            _logHelper = new NLogHelper();
        }

        /// <summary>
        /// Gets the valid user.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="passWord">The pass word.</param>
        /// <returns></returns>
        public ResponseResult<UserInformation> GetValidUser(
           string userName, string passWord)
        {


            // ResponseCode is set to 200 and never changed afterwards, so a failed lookup shows
            // only as IsSuccessful false.
            var response = new ResponseResult<UserInformation>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };

            try
            {
                var response2 = securityDbContext.GetValidUser(userName, passWord);
                // True exactly when the data layer returned an object.
                response.IsSuccessful = response2 != null;
                // The static AutoMapper Mapper must already have a map from the data-layer
                // UserInformation to the domain one; without it, Map throws and the catch below
                // logs and rethrows.
                var mapUserInformationDataToDomain = Mapper.Map<DataLayer.DataEntities.  SecurityDataEntities.UserInformation,
                                                    DomainEntities.SecurityDomainEntities.UserInformation>(response2);

                response.Data = mapUserInformationDataToDomain;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetValidUser");

                // After logging, the exception reaches the caller rather than being turned into an
                // unsuccessful response.
                throw ex;
            }

            return response;
        }

        /// <summary>
        /// Follows the same flow as GetValidUser, but asks the data layer for a valid employee.
        /// </summary>
        public ResponseResult<UserInformation> GetValidEmployee(
            string userName, string passWord)
        {
            var response = new ResponseResult<UserInformation>
            {
                IsSuccessful = false,
                Message = null,
                ResponseCode = 200,
                Data = null
            };
            try
            {
                var response2 = securityDbContext.GetValidEmployee(userName, passWord);
                response.IsSuccessful = response2 != null;
                var mapUserInformationDataToDomain = Mapper.Map<DataLayer.DataEntities.  SecurityDataEntities.UserInformation,
                                                    DomainEntities.SecurityDomainEntities.UserInformation>(response2);
                response.Data = mapUserInformationDataToDomain;
            }
            catch (Exception ex)
            {
                _logHelper.LogException(UserMessages.TalvaroAPI, "", UserMessages.TalvaroAPI, ex, "0", _businessLayer + "GetValidEmployee");
                throw ex;
            }
            return response;
        }


        /// <summary>
        /// Log context prefix; for example, GetValidUser logs under "Security Business Layer
        /// GetValidUser".
        /// </summary>
        private static readonly string _businessLayer = "Security Business Layer ";
    }
}
