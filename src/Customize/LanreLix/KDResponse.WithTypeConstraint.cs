/*
 * Generic reply wrapper holding a code, a message and a typed payload, where T must be a class
 * with a parameterless constructor.
 */
namespace Customize.LanreLix
{
    public class KDResponse<T> where T : class, new()
    {
        public int Code { get; set; }
        public string Message { get; set; }

        public T Data { get; set; }       
    }
}
