/*
 * Defines the reply envelopes used when parsing service responses. Response<T> carries code,
 * messages, timestamp and a typed data payload, and Response fixes the payload type to object.
 * PageResponse wraps a Page of items and creates that Page in its constructor, so data is not null
 * after construction.
 */
using System.Collections.Generic;

namespace Customize.DalberaThai
{
    public class PageResponse<TItem> : Response<Page<TItem>>
    {
        public PageResponse()
        {
            this.data = new Page<TItem>();
        }
    }
    public class Page<TItem>
    {
        public Page()
        {
        }
        /// <summary>
        /// The list is not created here, so it stays null until deserialization or a caller sets
        /// it.
        /// </summary>
        public List<TItem> list { get; set; }
        public int totalCount { get; set; }
        public int totalPage { get; set; }
        public int pageNo { get; set; }
        public int pageSize { get; set; }
        public int offset { get; set; }
    }

    public class Response : Response<object>
    {

    }
    public class Response<T>
    {
        /// <summary>
        /// Starts at -1, so a reply without a code field never equals the success value 0 that
        /// callers check.
        /// </summary>
        public int code { get; set; } = -1;
        public Response()
        {
        }
        public string msg { get; set; }
        public string errMsg { get; set; }
        public string timestamp { get; set; }
        public T data { get; set; }
    }
}
