/*
 * Sets up Web API with a global authentication filter that runs for every action. Attribute routes
 * are mapped first, and the conventional route serves as the fallback.
 */
using System.Web.Http;
using EltaLin.Filters;

namespace EltaLin
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Filters.Add(new ApiAuthenticationAttribute());
            config.MapHttpAttributeRoutes();

            // Because id is optional, both api/orders and api/orders/5 match this route.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
