/*
 * Reads network port rows from a query run through NetPortBLL and turns each row into a
 * NetPortModel with its address, enabled flag and direction. The direction text is compared with
 * two values to pick Entry or Exit, and anything else, including an empty cell, becomes
 * TheEntryAndExit.
 */
using System.Collections.Generic;
using System.Data;
using Weighing.BLL;

namespace Weighing
{
    public  class NetPortManage
    {
        public NetPortManage()
        {
        }
        public static List<NetPortModel> GetNetPortList()
        {
            NetPortModel model;
            List<NetPortModel> list;
            string direction;
            string sql = MsSql.af(1907849188);
            DataTable table = NetPortBLL.Instance.GetDataTable(sql);
            list = new List<NetPortModel>();
            foreach (DataRow row in table.Rows)
            {
                model = new NetPortModel();
                model.Ip = row.Field<string>(MsSql.af(1907848997));
                // Field<bool> throws when the cell is DBNull, so every row needs a stored enabled
                // flag.
                model.Enble = row.Field<bool>(MsSql.af(1907827283));
                // The indexer yields DBNull rather than null for an empty cell, and its ToString
                // gives a string that then falls through to the final branch.
                direction = row[MsSql.af(1907762711)]?.ToString();
                if (direction == MsSql.af(1907805378))
                {
                    model.InOut = InOutDirection.Entry;
                }
                else if (direction == MsSql.af(1907765416))
                {
                    model.InOut = InOutDirection.Exit;
                }
                else
                {
                    model.InOut = InOutDirection.TheEntryAndExit;
                }
                list.Add(model);
            }
            return list;
        }
    }
}
