/*
 * Reads the Swagger document and sends one request for each path and verb, with every path
 * template and query parameter set to 1 and an empty JSON body for verbs other than GET and
 * DELETE. Requests run eight at a time over one shared HttpClient. Only a 404, or a body that
 * contains "Multiple actions", counts as a failure; any other status counts as reaching the
 * action. A second test checks that an unauthenticated call to an [Authorize] route gets 401.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaLin.Tests
{
    // Every operation of the Swagger document reaches its action; [Authorize] routes need a known caller.
    public class RouteTests
    {
        static readonly string Url = StartTests.Url;
        static readonly HttpClient Http = new HttpClient();

        [Fact]
        public void EveryOperationReachesItsAction()
        {
            // Matches the eight parallel requests, so none of them waits for a free connection to
            // the same host.
            ServicePointManager.DefaultConnectionLimit = 8;
            var doc = JObject.Parse(Http.GetStringAsync(Url + "/swagger/docs/v1").Result);
            var operations = ((JObject)doc["paths"]).Properties()
                .SelectMany(path => ((JObject)path.Value).Properties().Select(verb => new { Path = path.Name, Verb = verb.Name, Op = verb.Value }))
                .ToList();
            Assert.NotEmpty(operations);
            var failures = operations.AsParallel().WithDegreeOfParallelism(8).Select(o =>
            {
                // Query parameters "id" and "name" become "id=1&name=1"; parameters located
                // elsewhere are ignored.
                var query = string.Join("&", (o.Op["parameters"] ?? new JArray()).Where(p => (string)p["in"] == "query").Select(p => p["name"] + "=1"));
                // "/api/X/{id}" becomes "/api/X/1".
                var request = new HttpRequestMessage(new HttpMethod(o.Verb.ToUpperInvariant()), Url + Regex.Replace(o.Path, @"\{[^}]*\}", "1") + (query == "" ? "" : "?" + query));
                if (o.Verb != "get" && o.Verb != "delete")
                    request.Content = new StringContent("{}", Encoding.UTF8, "application/json");
                var response = Http.SendAsync(request).Result;
                var body = response.Content.ReadAsStringAsync().Result;
                // Only the first 150 characters of the body are kept, which keeps the failure
                // message short.
                return response.StatusCode == HttpStatusCode.NotFound || body.Contains("Multiple actions")
                    ? o.Verb + " " + o.Path + ": " + (int)response.StatusCode + " " + body.Substring(0, Math.Min(150, body.Length)) : null;
            }).Where(f => f != null).ToList();
            // The message lists every failing operation at once, one per line.
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        [Fact]
        public void AuthorizeRouteAnswers401WithoutCredentials()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, Http.GetAsync(Url + "/api/Accounts/GetAllSubDCA").Result.StatusCode);
        }
    }
}
