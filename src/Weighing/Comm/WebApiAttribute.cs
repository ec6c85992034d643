using System;

namespace Weighing.Comm
{
    /// <summary>
    /// Marks a class whose methods the local Web API (ApiHelper) serves under the path Url.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WebApiAttribute : Attribute
    {
        public WebApiAttribute(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }

    /// <summary>
    /// Marks a method of a [WebApi] class served at Name, with the HTTP method Method (empty: any).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TextApiAttribute : Attribute
    {
        public TextApiAttribute(string name, string method = "")
        {
            Name = name;
            Method = method;
        }

        public string Name { get; }

        public string Method { get; }
    }
}
