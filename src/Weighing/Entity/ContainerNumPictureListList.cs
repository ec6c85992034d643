/*
 * Wraps a single ContainerNumPicture in a property of the same name.
 */
using Newtonsoft.Json;
using System.Diagnostics.Contracts;

namespace Weighing.Entity
{
    public class ContainerNumPictureListList
    {
        public ContainerNumPicture ContainerNumPicture { get; set; }
    }
}
