// Stand-in for Swashbuckle.Swagger.Annotations (Swashbuckle's SwaggerResponse and SwaggerOperation
// attributes), which no registry here serves. SwaggerDocs reads them into the document.
using System;
using System.Net;

namespace Swashbuckle.Swagger.Annotations
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class SwaggerResponseAttribute : Attribute
    {
        public SwaggerResponseAttribute(HttpStatusCode statusCode, string description = null, Type type = null)
        {
            StatusCode = (int)statusCode;
            Description = description;
            Type = type;
        }

        public int StatusCode { get; private set; }
        public string Description { get; set; }
        public Type Type { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class SwaggerOperationAttribute : Attribute
    {
        public SwaggerOperationAttribute(string operationId = null)
        {
            OperationId = operationId;
        }

        public string OperationId { get; set; }
        public string[] Tags { get; set; }
    }
}
