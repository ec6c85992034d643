using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using Weighing.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using Weighing.BLL;
using System.Security.Cryptography;
using System.Linq.Expressions;

/// <summary>
/// A mutable box around one object, so a value can be shared and replaced by reference.
/// </summary>
public sealed class _WMPOCXEvents_MediaCollectionMediaAddedEvent
{
    public object pdispMedia;
    public _WMPOCXEvents_MediaCollectionMediaAddedEvent(object pdispMedia)
    {
        this.pdispMedia = pdispMedia;
    }
}
