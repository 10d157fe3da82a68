using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // The program started by scripts/start.sh answers its home page, the redirect to the
    // Swagger page, and a Swagger 2.0 document listing the routes of the controllers built.
    public class StartTests
    {
        /// <summary>
        /// Trailing slashes are trimmed so that appending paths such as "/" or "/swagger/docs/v1"
        /// never yields a double slash.
        /// </summary>
        public static readonly string Url = (Environment.GetEnvironmentVariable("ELTALIN_URL") ?? "http://127.0.0.1:8080").TrimEnd('/');
        /// <summary>
        /// Redirects are not followed, so HomeSwaggerRedirects sees the 302 and its Location header
        /// instead of the Swagger page itself.
        /// </summary>
        static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        [Fact]
        public void HomePage()
        {
            var response = Http.GetAsync(Url + "/").Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<title>Home Page", response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void HomeSwaggerRedirects()
        {
            var response = Http.GetAsync(Url + "/Home/Swagger").Result;
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/swagger/", response.Headers.Location.OriginalString);
        }

        [Fact]
        public void SwaggerDocumentListsTheRoutes()
        {
            var doc = JObject.Parse(Http.GetStringAsync(Url + "/swagger/docs/v1").Result);
            Assert.Equal("2.0", (string)doc["swagger"]);
            var paths = ((JObject)doc["paths"]).Properties().Select(p => Normal(p.Name)).ToList();
            // Abstract ApiController types are skipped because they serve no routes of their own.
            var controllers = typeof(WebApiApplication).Assembly.GetTypes()
                .Where(t => typeof(ApiController).IsAssignableFrom(t) && !t.IsAbstract);
            foreach (var controller in controllers)
            {
                var prefix = controller.GetCustomAttribute<RoutePrefixAttribute>();
                // Actions marked NonAction or hidden with IgnoreApi are left out, since Swagger
                // does not list them. A "~/" template ignores the prefix. With an empty template,
                // TrimEnd drops the joining slash, so prefix "api/X" with template "" gives
                // "api/X".
                var routes = controller.GetMethods()
                    .Where(m => m.GetCustomAttribute<NonActionAttribute>() == null && m.GetCustomAttribute<ApiExplorerSettingsAttribute>()?.IgnoreApi != true)
                    .SelectMany(m => m.GetCustomAttributes<RouteAttribute>())
                    .Select(r => r.Template.StartsWith("~/") ? r.Template.Substring(2)
                        : prefix == null ? r.Template : (prefix.Prefix + "/" + r.Template).TrimEnd('/'))
                    .ToList();
                foreach (var route in routes)
                    Assert.Contains(Normal("/" + route), paths);
                // A controller with no Route attributes is taken to use convention routing, so
                // some path must start with /api/ followed by the class name with "Controller"
                // removed.
                if (routes.Count == 0)
                    Assert.Contains(paths, p => p.StartsWith(Normal("/api/" + controller.Name.Replace("Controller", ""))));
            }
        }

        /// <summary>
        /// Each {...} segment is collapsed to {} and the text is lowercased, so "/api/Users/{id}"
        /// and "/api/users/{userId}" both become "/api/users/{}".
        /// </summary>
        static string Normal(string path)
        {
            return Regex.Replace(path, @"\{[^}]*\}", "{}").ToLowerInvariant();
        }
    }
}
