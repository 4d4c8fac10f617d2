// Stand-in for ServiceStack.Interfaces: the request/response contract types that the DTOs of part 003 use.
using System;
using System.Collections.Generic;

namespace ServiceStack
{
    public interface IReturn { }
    public interface IReturn<T> : IReturn { }
    public interface IReturnVoid : IReturn { }

    public interface IHasResponseStatus
    {
        ResponseStatus ResponseStatus { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path) : this(path, null) { }
        public RouteAttribute(string path, string verbs)
        {
            Path = path;
            Verbs = verbs;
        }
        public string Path { get; set; }
        public string Verbs { get; set; }
        public string Summary { get; set; }
        public string Notes { get; set; }
    }

    public class ResponseError
    {
        public string ErrorCode { get; set; }
        public string FieldName { get; set; }
        public string Message { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }

    public class ResponseStatus
    {
        public ResponseStatus() { }
        public ResponseStatus(string errorCode) : this(errorCode, errorCode) { }
        public ResponseStatus(string errorCode, string message)
        {
            ErrorCode = errorCode;
            Message = message;
        }
        public string ErrorCode { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
        public List<ResponseError> Errors { get; set; }
        public Dictionary<string, string> Meta { get; set; }
    }
}

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoreAttribute : Attribute { }
}

namespace ServiceStack.Web
{
    /// <summary>
    /// Only Headers is declared here, whereas ServiceStack's IRequest also carries the verb, path,
    /// query string, body and many other request members.
    /// </summary>
    public interface IRequest
    {
        System.Collections.Specialized.NameValueCollection Headers { get; }
    }
}
