/*
 * Wraps a ResultEntity in an IHttpActionResult so a controller can return it. Web API then awaits
 * ExecuteAsync, which sends the entity back as a 400 Bad Request body.
 */
using EltaLin.BusinessLayer.DomainEntities;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Hosting;
using System.Web.Http.Results;

namespace EltaLin.Helper
{
    public class BadCustomActionResult : IHttpActionResult
    {
        public ResultEntity ResultEntity { get; set; }

        public BadCustomActionResult(ResultEntity resultEntity)
        {
            this.ResultEntity = resultEntity;
        }

        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(MyCustomResponse(ResultEntity));
        }

        public HttpResponseMessage MyCustomResponse(ResultEntity entity)
        {
            var request = new HttpRequestMessage();
            // The request is new, so it has no configuration, and CreateResponse needs one to pick
            // a formatter. A default configuration is attached, which means the application's
            // formatter settings are not used.
            request.Properties.Add(HttpPropertyKeys.HttpConfigurationKey, new HttpConfiguration());

            // The fresh request has no Accept header, so content negotiation picks a formatter
            // from the default configuration's list.
            var response = request.CreateResponse<ResultEntity>(HttpStatusCode.BadRequest, entity);
            return response;
        }
    }
}
