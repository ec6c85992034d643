// Stands in for HslCommunication (not served by any registry): Reflection.HslMqttApiAttribute, the
// mark on methods that are offered as web API.
using System;

namespace HslCommunication.Reflection
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class HslMqttApiAttribute : Attribute
    {
        public string HttpMethod { get; set; } = "GET";
    }
}
