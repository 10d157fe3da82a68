// Stand-in for Swashbuckle.Application (Swashbuckle's EnableSwagger, SingleApiVersion and
// EnableSwaggerUi), which no registry here serves. GET swagger/docs/{apiVersion} answers a
// Swagger 2.0 document built from Web API's ApiExplorer; GET swagger and swagger/ui/index answer
// a plain HTML list of the operations in place of the Swagger UI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json.Linq;
using Swashbuckle.Swagger.Annotations;

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration config, Action<SwaggerDocsConfig> configure = null)
        {
            var docs = new SwaggerDocsConfig();
            if (configure != null) configure(docs);
            config.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerHandler(config, docs, false));
            return new SwaggerEnabledConfiguration(config, docs);
        }
    }

    public class SwaggerDocsConfig
    {
        internal string Version = "v1";
        internal string Title = "API";

        /// <summary>
        /// Returns nothing in this stub, where Swashbuckle returns an InfoBuilder for further
        /// description, contact and license settings.
        /// </summary>
        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            Title = title;
        }
    }

    /// <summary>
    /// Has no members in this stub, so a callback passed to EnableSwaggerUi can set nothing, unlike
    /// Swashbuckle's class with its many UI options.
    /// </summary>
    public class SwaggerUiConfig
    {
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration _config;
        private readonly SwaggerDocsConfig _docs;

        internal SwaggerEnabledConfiguration(HttpConfiguration config, SwaggerDocsConfig docs)
        {
            _config = config;
            _docs = docs;
        }

        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure = null)
        {
            if (configure != null) configure(new SwaggerUiConfig());
            var handler = new SwaggerHandler(_config, _docs, true);
            // Both routes answer the page directly in this stub, while Swashbuckle redirects the
            // bare swagger path to swagger/ui/index.
            _config.Routes.MapHttpRoute("swagger_ui", "swagger", null, null, handler);
            _config.Routes.MapHttpRoute("swagger_ui_index", "swagger/ui/index", null, null, handler);
        }
    }

    internal class SwaggerHandler : HttpMessageHandler
    {
        private readonly HttpConfiguration _config;
        private readonly SwaggerDocsConfig _docs;
        private readonly bool _html;

        public SwaggerHandler(HttpConfiguration config, SwaggerDocsConfig docs, bool html)
        {
            _config = config;
            _docs = docs;
            _html = html;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var apis = _config.Services.GetApiExplorer().ApiDescriptions
                .Where(d => d.HttpMethod != null)
                .OrderBy(d => d.RelativePath, StringComparer.OrdinalIgnoreCase)
                .ThenBy(d => d.HttpMethod.Method)
                .ToList();
            string root = request.GetRequestContext().VirtualPathRoot.TrimEnd('/');
            var response = new HttpResponseMessage(HttpStatusCode.OK);
            if (_html)
            {
                response.Content = new StringContent(Html(apis, root), Encoding.UTF8, "text/html");
            }
            else
            {
                object version;
                request.GetRouteData().Values.TryGetValue("apiVersion", out version);
                if (!string.Equals(version as string, _docs.Version, StringComparison.OrdinalIgnoreCase))
                    return Task.FromResult(request.CreateErrorResponse(HttpStatusCode.NotFound, "No Swagger document for version " + version));
                response.Content = new StringContent(Document(apis, request, root).ToString(), Encoding.UTF8, "application/json");
            }
            return Task.FromResult(response);
        }

        private static string PathOf(ApiDescription api)
        {
            return "/" + api.RelativePath.Split('?')[0];
        }

        private JObject Document(List<ApiDescription> apis, HttpRequestMessage request, string root)
        {
            var paths = new JObject();
            foreach (var api in apis)
            {
                string path = PathOf(api);
                var item = paths[path] as JObject;
                if (item == null) paths[path] = item = new JObject();
                string verb = api.HttpMethod.Method.ToLowerInvariant();
                // A second action with the same path and verb is silently dropped in this stub,
                // whereas Swashbuckle throws unless ResolveConflictingActions is configured.
                if (item[verb] == null) item[verb] = Operation(api, path);
            }
            return new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject { ["version"] = _docs.Version, ["title"] = _docs.Title },
                ["host"] = request.RequestUri.Authority,
                ["basePath"] = root.Length == 0 ? "/" : root,
                ["schemes"] = new JArray(request.RequestUri.Scheme),
                ["paths"] = paths
            };
        }

        private static JObject Operation(ApiDescription api, string path)
        {
            var action = api.ActionDescriptor;
            string controller = action.ControllerDescriptor.ControllerName;
            var named = action.GetCustomAttributes<SwaggerOperationAttribute>().FirstOrDefault();
            var parameters = new JArray();
            foreach (var p in api.ParameterDescriptions)
            {
                var parameter = new JObject { ["name"] = p.Name };
                Type type = p.ParameterDescriptor == null ? typeof(string) : p.ParameterDescriptor.ParameterType;
                if (p.Source == ApiParameterSource.FromBody)
                {
                    parameter["in"] = "body";
                    parameter["required"] = true;
                    // Body schemas are an inline object with only a title, where Swashbuckle emits
                    // a $ref into a definitions section built from the type.
                    parameter["schema"] = new JObject { ["type"] = "object", ["title"] = type.Name };
                }
                else
                {
                    bool inPath = path.IndexOf("{" + p.Name + "}", StringComparison.OrdinalIgnoreCase) >= 0;
                    parameter["in"] = inPath ? "path" : "query";
                    parameter["required"] = inPath || (p.ParameterDescriptor != null && !p.ParameterDescriptor.IsOptional);
                    parameter["type"] = TypeName(type);
                }
                parameters.Add(parameter);
            }
            var responses = new JObject();
            foreach (var r in action.GetCustomAttributes<SwaggerResponseAttribute>())
            {
                var response = new JObject { ["description"] = r.Description ?? ((HttpStatusCode)r.StatusCode).ToString() };
                if (r.Type != null) response["schema"] = new JObject { ["type"] = "object", ["title"] = r.Type.Name };
                responses[r.StatusCode.ToString()] = response;
            }
            if (responses.Count == 0) responses["200"] = new JObject { ["description"] = "OK" };
            return new JObject
            {
                ["tags"] = new JArray(named != null && named.Tags != null ? named.Tags : new[] { controller }),
                ["operationId"] = named != null && named.OperationId != null ? named.OperationId : controller + "_" + action.ActionName,
                ["parameters"] = parameters,
                ["responses"] = responses
            };
        }

        private static string TypeName(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Only a type is written and never a format, so int and long both give integer and
            // DateTime gives plain string; Swashbuckle adds formats such as int32, int64 and
            // date-time.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return "boolean";
                case TypeCode.Byte: case TypeCode.Int16: case TypeCode.Int32: case TypeCode.Int64:
                    return "integer";
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return "number";
                default: return "string";
            }
        }

        private string Html(List<ApiDescription> apis, string root)
        {
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(_docs.Title)).Append("</title></head><body>\n<h1>")
                .Append(WebUtility.HtmlEncode(_docs.Title)).Append(" ").Append(WebUtility.HtmlEncode(_docs.Version))
                .Append("</h1>\n<p><a href=\"").Append(root).Append("/swagger/docs/").Append(WebUtility.HtmlEncode(_docs.Version))
                .Append("\">Swagger 2.0 document</a></p>\n<p>").Append(apis.Count).Append(" operations</p>\n<ul>\n");
            foreach (var api in apis)
                html.Append("<li><b>").Append(api.HttpMethod.Method).Append("</b> ")
                    .Append(WebUtility.HtmlEncode(PathOf(api))).Append("</li>\n");
            return html.Append("</ul>\n</body></html>\n").ToString();
        }
    }
}
