using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EltaLin.Tests
{
    // Calls the program's API as the administrator that Database/ seeds (admin / admin@123).
    public static class Api
    {
        public const int AdminRoleId = 1;
        public const string Admin = "admin";
        static readonly HttpClient Http = Client(Admin, "admin@123");
        static int counter;

        public static HttpClient Client(string user, string password)
        {
            var client = new HttpClient { BaseAddress = new Uri(StartTests.Url + "/") };
            // A new connection a request: Mono's client may reuse one that Apache is closing as idle.
            client.DefaultRequestHeaders.ConnectionClose = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
            return client;
        }

        // A code or name unique to this run: prefix, the time and a counter.
        public static string Unique(string prefix)
        {
            return prefix + DateTime.Now.ToString("HHmmss") + Interlocked.Increment(ref counter);
        }

        public static HttpResponseMessage Send(string verb, string path, object body = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(verb), path.TrimStart('/'));
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return Http.SendAsync(request).Result;
        }

        // The answer's JSON; fails with the answer's text unless it is 200.
        public static JToken Get(string path) { return Read(Send("GET", path)); }
        public static JToken Post(string path, object body) { return Read(Send("POST", path, body)); }

        public static JToken Read(HttpResponseMessage response)
        {
            var text = response.Content.ReadAsStringAsync().Result;
            if (response.StatusCode != HttpStatusCode.OK)
                throw new Exception((int)response.StatusCode + " " + response.RequestMessage.RequestUri + ": " + text);
            return JToken.Parse(text);
        }

        // The administrator's role as the one level of approval of these master operations, unless
        // their workflow is set already (SaveApprovalHierarchy refuses it then).
        public static void AdminApproves(params int[] masterOperationIds)
        {
            foreach (var id in masterOperationIds)
                Post("api/Accounts/SaveApprovalHierarchy", new { MasterIds = id.ToString(), RoleIds = AdminRoleId.ToString(), LevelIds = "1", Createdby = Admin });
        }
    }
}
