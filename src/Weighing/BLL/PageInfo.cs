/*
 * Holds one page of weighing results for a paged query: the total count, the WeightInfo rows on
 * this page, and the page number, which is 1 until set.
 */
using System.Collections.Generic;
using WeighingComm;


namespace Weighing.BLL
{
    public class PageInfo
    {
        public PageInfo() { }

        private int totalCount;
        public int total
        {
            get { return totalCount; }
            set { totalCount = value; }
        }
        public List<WeightInfo> list { get; set; }
        private int curIndex = 1;
        public int pageNum { 
            get { return curIndex; }
            set { curIndex = value; }
        }
       
    }
}
