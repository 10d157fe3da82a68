/*
 * Declares two credential checks that take the same user name and password pair and return
 * UserInformation inside a ResponseResult.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.SecurityDomainEntities;

namespace EltaLin.BusinessLayer.Interfaces
{
    public interface ISecurityBusinessInterface
    {
        ResponseResult<UserInformation> GetValidUser(string userName, string passWord);
        ResponseResult<UserInformation> GetValidEmployee(string userName, string passWord);
    }
}
