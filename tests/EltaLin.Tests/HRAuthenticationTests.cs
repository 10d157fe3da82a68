/*
 * Checks that the protected HR route answers 401 both to a request with no Authorization header
 * and to one with unknown Basic credentials.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Xunit;

namespace EltaLin.Tests
{
    // An HR route that carries [ApiAuthentication] answers 401 to a caller without valid credentials.
    public class HRAuthenticationTests
    {
        /// <summary>
        /// One static client serves both facts and sends requests to the absolute URL built from
        /// StartTests.Url.
        /// </summary>
        static readonly HttpClient Http = new HttpClient();
        const string Route = "/api/HR/GetEmpDegrees";

        [Fact]
        public void NoCredentialsAnswer401()
        {
            var response = Http.GetAsync(StartTests.Url + Route).Result;
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public void WrongCredentialsAnswer401()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, StartTests.Url + Route);
            // The Basic scheme carries the base64 of the UTF-8 text user:password.
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes("nobody:wrong-password")));
            var response = Http.SendAsync(request).Result;
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }
    }
}
