/*
 * Holds one picture as a content-type string and its content string.
 */
using Newtonsoft.Json;
using System.Diagnostics.Contracts;

namespace Weighing.Entity
{
    public class ContainerNumPicture
    {
        public string resourcesContentType { get; set; }
        public string resourcesContent { get; set; }
    }
}
