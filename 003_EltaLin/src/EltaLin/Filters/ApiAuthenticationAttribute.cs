/*
 * Web API runs authentication before authorization, so AuthenticateAsync first either sets a
 * principal or sets a 401 ErrorResult that ends the request, and OnAuthorization then checks the
 * principal. A request with no Basic header gets neither, so it reaches OnAuthorization anonymous
 * and is refused only where the attribute is found.
 */
using EltaLin.BusinessLayer;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Web.Http.Results;

namespace EltaLin.Filters
{
    /// <summary>
    /// Checks the caller's HTTP Basic credentials with SecurityBusiness.GetValidUser and sets the caller
    /// as the request's principal; answers 401 when the credentials are wrong, or missing on an action
    /// or controller that carries [ApiAuthentication].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class ApiAuthenticationAttribute : AuthorizationFilterAttribute, IAuthenticationFilter
    {
        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            AuthenticationHeaderValue authorization = context.Request.Headers.Authorization;
            // A missing header, another scheme or an empty parameter leaves the request anonymous
            // with no error; the scheme match is case-sensitive, so "basic" counts as absent.
            if (authorization == null || authorization.Scheme != "Basic" || string.IsNullOrEmpty(authorization.Parameter))
                return Task.FromResult(0);

            string[] credentials;
            try
            {
                // Splitting into at most two parts keeps any further colons in the password:
                // "ann:pa:ss" gives "ann" and "pa:ss".
                credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Parameter)).Split(new[] { ':' }, 2);
            }
            catch (FormatException)
            {
                // Text that is not valid Base64 becomes an empty array, which the length check
                // below turns into a 401.
                credentials = new string[0];
            }
            var user = credentials.Length == 2 ? new SecurityBusiness().GetValidUser(credentials[0], credentials[1]).Data : null;
            if (user == null || !user.isValidUser)
                context.ErrorResult = new UnauthorizedResult(new[] { new AuthenticationHeaderValue("Basic") }, context.Request);
            else
                context.Principal = new GenericPrincipal(new GenericIdentity(user.userName, "Basic"), new[] { user.UserRoleCode ?? string.Empty });
            return Task.FromResult(0);
        }

        /// <summary>
        /// No challenge is added here because both 401 paths already set the WWW-Authenticate Basic
        /// header.
        /// </summary>
        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.FromResult(0);
        }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            bool required = actionContext.ActionDescriptor.GetCustomAttributes<ApiAuthenticationAttribute>().Any()
                || actionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<ApiAuthenticationAttribute>().Any();
            IPrincipal principal = actionContext.RequestContext.Principal;
            if (required && (principal == null || !principal.Identity.IsAuthenticated))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
                actionContext.Response.Headers.WwwAuthenticate.Add(new AuthenticationHeaderValue("Basic"));
            }
        }
    }
}
