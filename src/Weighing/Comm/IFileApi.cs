/*
 * Lets a handler write an HttpListener response for a request path and return a bool.
 */
using System.Net;

namespace Weighing.Comm
{
    public interface IFileApi
    {
         bool HandleRequest(string path, HttpListenerResponse response);
    }
}
