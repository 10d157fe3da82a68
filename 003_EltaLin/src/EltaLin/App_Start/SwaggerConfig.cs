/*
 * Turns on Swagger document generation for the global Web API configuration, describing one API
 * version, "v1", titled EltaLin. It also enables the Swagger UI with default options.
 */
using System.Web.Http;
using EltaLin;
using Swashbuckle.Application;


namespace EltaLin
{
    public class SwaggerConfig
    {
        public static void Register()
        {
            var thisAssembly = typeof(SwaggerConfig).Assembly;
            var config = GlobalConfiguration.Configuration;
            config.EnableSwagger(c =>
            {
                c.SingleApiVersion("v1", "EltaLin");
            }).EnableSwaggerUi(c =>
            {
            });
        }
    }
}
