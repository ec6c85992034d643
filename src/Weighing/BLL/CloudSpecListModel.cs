/*
 * Response wrapper holding a result code, a message and a list of CloudSpecModel records.
 */
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class CloudSpecListModel
    {
		public int code { get; set; }
		public string msg { get; set; }
		public List<CloudSpecModel> data { get; set; }
	}
}
