/*
 * Registers pending column additions and seeds default device, port and display rows for a schema
 * upgrade, all in one method. Column specs go into two shared lists, tableList and tableList2,
 * which are only applied near the end: tableList2 through weightInfo.AddColumn and tableList
 * through SysInfo.AddColumn. Each list is sorted by VerDate first, and afterwards its latest
 * VerDate is stored as the new version. Between the list additions sit blocks that compare a
 * stored version for a key against a fixed date, insert whichever rows a lookup finds absent, then
 * store that date so later runs skip them. Because the lists are sorted before use, where an Add
 * call sits matters only among entries that share a VerDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Weighing.BLL;
using Weighing.Entity;
using ArxOne.MrAdvice.Annotation;

namespace Weighing
{
    public partial class DatabaseVer
    {
        /// <summary>
        /// Runs top to bottom on each call. It appends specs to both lists and runs version-gated
        /// seeding blocks in between. It then applies tableList2 and makes sure twenty formatted
        /// tables have an identity column. Next it applies tableList, and it ends with more gated
        /// seeding blocks for network ports and display fields.
        /// </summary>
        [ExecutionPoint]
        void UpgradeTables()
        {

            // Each entry names a table, a column and its type, plus an optional length, precision,
            // default and nullability. VerDate is the stamp that orders it against the other
            // entries once the list is sorted. Nothing is altered here; the column is created only
            // when SysInfo.AddColumn consumes tableList further down.
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2023, 9, 28), ColumnName = bf.afp(1907856723), ColumnType = ColumnType.String, DefaultValue = bf.afp(1907789838) });
            // DefaultValue is typed as object here and across the list, so an entry may give a
            // string, an int or no default at all; each is passed along unchanged to the applier.
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2022, 11, 9), ColumnName = bf.afp(1907856706), ColumnType = ColumnType.Int, DefaultValue = 1 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2025, 3, 13), ColumnName = bf.afp(1907856754), ColumnType = ColumnType.Memo, DefaultValue = bf.afp(1907753019) });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2025, 3, 13), ColumnName = bf.afp(1907856738), ColumnType = ColumnType.Int, DefaultValue = 5 });
            // Entries without DefaultValue, Length or NotNull leave those properties at whatever
            // TableStruct initialises them to.
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2025, 4, 15), ColumnName = bf.afp(1907856530), ColumnType = ColumnType.Int });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2025, 4, 16), ColumnName = bf.afp(1907856521), ColumnType = ColumnType.String, Length = 2000 });
            // tableList2 entries are applied by weightInfo.AddColumn with a version read from
            // weight_informationBLL, not by SysInfo. Decimal entries carry both Length and
            // Precision, here 18 and 3.
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2024, 12, 11), ColumnName = bf.afp(1907800052), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2024, 8, 17), ColumnName = bf.afp(1907781532), ColumnType = ColumnType.Int });
            // Several entries share one VerDate. OrderBy is a stable sort, so ties keep the order
            // in which they were added here.
            tableList2.Add(new TableStruct { TableName = bf.afp(1907815767), VerDate = new DateTime(2020, 11, 23), ColumnName = bf.afp(1907799267), ColumnType = ColumnType.Int });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907815767), VerDate = new DateTime(2020, 11, 23), ColumnName = bf.afp(1907856573), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2020, 11, 23), ColumnName = bf.afp(1907799267), ColumnType = ColumnType.Int });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2020, 11, 23), ColumnName = bf.afp(1907856486), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907856209), VerDate = new DateTime(2020, 11, 23), ColumnName = bf.afp(1907815333), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907815767), VerDate = new DateTime(2020, 11, 23), ColumnName = bf.afp(1907856203), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2020, 11, 23), ColumnName = bf.afp(1907856031), ColumnType = ColumnType.String, Length = 50 });
            // ver is reused by the gated blocks below. Each block reassigns it before comparing,
            // so a value from an earlier block never carries into a later comparison.
            ver = new DateTime(2020, 7, 9);
            // The seeding runs only when the stored version for this key is older than ver, and it
            // ends by storing ver. A database that has already reached ver therefore skips it on
            // later calls.
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856062)) < ver)//更新通讯
            {
                // The lookup by ID guards the insert. If a row with this ID already exists, it is
                // left as it is and only the version is advanced.
                Expression<Func<CommPortEntity, bool>> commport = (e) => e.ID == 10;
                if (CommPortBLL.Instance.Get(commport) == null)
                {
                    // The second argument to Save repeats the entity's ID; the CommPortBLL and
                    // NetPortBLL saves below follow the same pairing.
                    CommPortBLL.Instance.Save(new CommPortEntity { ID = 10, DeviceID = bf.afp(1907856047), PortName = bf.afp(1907856092), Enble = false, ComName = bf.afp(1907856070), ComBaudrate = bf.afp(1907856075), ComDatabits = bf.afp(1907762990), ComParity = bf.afp(1907795322), ComStopbits = bf.afp(1907805378) }, 10);//红绿灯控制串口
                }
                // The version is stored after the insert. If Save throws, the stored version stays
                // older and the block runs again on the next call.
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856062), ver.ToShortDateString());
            }
            // Entries with NotNull = false describe nullable columns; this one also has no
            // DefaultValue.
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2024, 4, 8), ColumnName = bf.afp(1907856109), ColumnType = ColumnType.Int, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2024, 4, 8), ColumnName = bf.afp(1907855890), ColumnType = ColumnType.Int, NotNull = false });
            // The same column spec, with the same default and the same stamp, is added again
            // further down for the table keyed bf.afp(1907856672).
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2024, 3, 17), ColumnName = bf.afp(1907855887), ColumnType = ColumnType.String, Length = 50, DefaultValue = bf.afp(1907855932), NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2020, 7, 13), ColumnName = bf.afp(1907762711), ColumnType = ColumnType.String, Length = 50, NotNull = false });
            // This Decimal entry has Length 2 and no Precision; how that maps to a column type is
            // up to AddColumn.
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2024, 11, 23), ColumnName = bf.afp(1907799129), ColumnType = ColumnType.Decimal, Length = 2 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2024, 6, 4), ColumnName = bf.afp(1907855976), ColumnType = ColumnType.DateTime });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 3, 9), ColumnName = bf.afp(1907855751), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2020, 7, 17), ColumnName = bf.afp(1907855792), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2020, 7, 13), ColumnName = bf.afp(1907855810), ColumnType = ColumnType.Bool });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2020, 7, 13), ColumnName = bf.afp(1907855859), ColumnType = ColumnType.String, Length = 50, NotNull = false });

            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2020, 10, 31), ColumnName = bf.afp(1907805879), ColumnType = ColumnType.Int, DefaultValue = 0 });

            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2020, 11, 3), ColumnName = bf.afp(1907855632), ColumnType = ColumnType.String, Length = 50, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856062), VerDate = new DateTime(2024, 6, 14), ColumnName = bf.afp(1907855670), ColumnType = ColumnType.String, Length = 50 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856062), VerDate = new DateTime(2020, 11, 3), ColumnName = bf.afp(1907855655), ColumnType = ColumnType.String, Length = 50, NotNull = false });
            // The first block on this key stored an earlier ver than the one compared here. If
            // GetLocalVer reads back what UpdateDbVer stored, a database older than both passes
            // through both blocks in a single call.
            ver = new DateTime(2020, 11, 3);
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856062)) < ver)//更新通讯
            {
                Expression<Func<CommPortEntity, bool>> commport = (e) => e.ID == 11;
                if (CommPortBLL.Instance.Get(commport) == null)
                {
                    // This port sets more fields than the first one: frame, end, Morethan,
                    // Lessthan, Wiring and CuttingSignal. Its data bits, parity and stop bits use
                    // the same bf.afp values as the other serial ports.
                    CommPortBLL.Instance.Save(new CommPortEntity
                    {
                        ID = 11,
                        DeviceID = bf.afp(1907855699),
                        PortName = bf.afp(1907855682),
                        Enble = false,
                        Model = bf.afp(1907855716),
                        ComName = bf.afp(1907855519),
                        ComBaudrate = bf.afp(1907855488),
                        ComDatabits = bf.afp(1907762990),
                        ComParity = bf.afp(1907795322), 
                        ComStopbits = bf.afp(1907805378),
                        frame = bf.afp(1907765416),
                        end = bf.afp(1907765314),
                        Morethan = bf.afp(1907855541),
                        Lessthan = bf.afp(1907855551),
                        Wiring = bf.afp(1907855521),
                        CuttingSignal=bf.afp(1907855570)
                    }, 11);//地磅控制串口
                }
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856062), ver.ToShortDateString());
            }
            // This column name, bf.afp(1907855592), is reused as the Int column added to each of
            // the twenty formatted tables in the loop further down.
            tableList.Add(new TableStruct { TableName = bf.afp(1907855603), VerDate = new DateTime(2020, 12, 6), ColumnName = bf.afp(1907855592), ColumnType = ColumnType.Bool });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2020, 12, 7), ColumnName = bf.afp(1907855391), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2020, 12, 16), ColumnName = bf.afp(1907855412), ColumnType = ColumnType.String, Length = 50 });
            ver = new DateTime(2021, 1, 28);
            // MQTT rows are gated by their own version key, separate from the port blocks, so each
            // group of seed rows advances on its own.
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907855440)) < ver)//更新设备通讯
            {
                // Each of the four devices is identified by its Topic. A row is inserted only when
                // no row with that Topic exists.
                Expression<Func<MqttDeviceEntity, bool>> commport = (e) => e.Topic == bf.afp(1907855427);
                MqttDeviceEntity model = MqttDeviceBLL.Instance.Get(commport);
                if (model == null)
                {
                    // All four rows share PlatForm and ProductId. The first two also share
                    // DeviceId and SerialNumber, and the last two share a different pair.
                    model = new MqttDeviceEntity();
                    model.PlatForm = bf.afp(1907855464);
                    model.DeviceId = bf.afp(1907859359);
                    model.DeviceName = bf.afp(1907859343);
                    model.SerialNumber = bf.afp(1907859388);
                    model.ProductId = bf.afp(1907859375);
                    model.Topic = bf.afp(1907855427);
                    model.TopicType = bf.afp(1907859416);
                    // Senonds and OperateDate are set to empty strings rather than left null.
                    model.Senonds = string.Empty;
                    model.OperateDate = string.Empty;
                    MqttDeviceBLL.Instance.Save(model);
                }
                // The model variable is overwritten for each device. The previous object has
                // already been saved by then, so reusing the variable loses nothing.
                if (MqttDeviceBLL.Instance.Get(e => e.Topic == bf.afp(1907859440)) == null)
                {
                    model = new MqttDeviceEntity();
                    model.PlatForm = bf.afp(1907855464);
                    model.DeviceId = bf.afp(1907859359);
                    model.DeviceName = bf.afp(1907859225);
                    model.SerialNumber = bf.afp(1907859388);
                    model.ProductId = bf.afp(1907859375);
                    model.Topic = bf.afp(1907859440);
                    model.TopicType = bf.afp(1907859214);
                    model.Senonds = string.Empty;
                    model.OperateDate = string.Empty;
                    MqttDeviceBLL.Instance.Save(model);
                }
                if (MqttDeviceBLL.Instance.Get(e => e.Topic == bf.afp(1907859238)) == null)
                {
                    model = new MqttDeviceEntity();
                    model.PlatForm = bf.afp(1907855464);
                    model.DeviceId = bf.afp(1907859267);
                    model.DeviceName = bf.afp(1907859315);
                    model.SerialNumber = bf.afp(1907859308);
                    model.ProductId = bf.afp(1907859375);
                    model.Topic = bf.afp(1907859238);
                    model.TopicType = bf.afp(1907859077);
                    model.Senonds = string.Empty;
                    model.OperateDate = string.Empty;
                    MqttDeviceBLL.Instance.Save(model);
                }
                if (MqttDeviceBLL.Instance.Get(e => e.Topic == bf.afp(1907859121)) == null)
                {
                    model = new MqttDeviceEntity();
                    model.PlatForm = bf.afp(1907855464);
                    model.DeviceId = bf.afp(1907859267);
                    model.DeviceName = bf.afp(1907859154);
                    model.SerialNumber = bf.afp(1907859308);
                    model.ProductId = bf.afp(1907859375);
                    model.Topic = bf.afp(1907859121);
                    model.TopicType = bf.afp(1907859151);
                    model.Senonds = string.Empty;
                    model.OperateDate = string.Empty;
                    MqttDeviceBLL.Instance.Save(model);
                }
                // Stored only after all four checks. An exception part-way through leaves the
                // version unchanged, so the block runs again next time, and rows already saved are
                // then skipped by their Topic lookups.
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907855440), ver.ToShortDateString());
            }
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2021, 2, 22), ColumnName = bf.afp(1907799800), ColumnType = ColumnType.Int, DefaultValue = 0 });
            ver = new DateTime(2021, 4, 19);
            // Network port rows use the version key bf.afp(1907856127), which the later screen and
            // camera blocks also test in turn.
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856127))  < ver)//更新串口
            {
                Expression<Func<NetPortEntity, bool>> commport = (e) => e.id == 35;
                NetPortEntity model = NetPortBLL.Instance.Get(commport);
                if (model == null)
                {
                    // The new entity is saved under the same id it was looked up by, so a later
                    // Get on that id finds it.
                    model = new NetPortEntity
                    {
                        id = 35,
                        DeviceID = bf.afp(1907859195),
                        PortName = bf.afp(1907859182),
                        Model = bf.afp(1907858969),
                        IP = bf.afp(1907858956),
                        Port = string.Empty,
                        Enble = false
                    };
                    NetPortBLL.Instance.Save(model, 35);//摄像头控制串口
                }
                // The second port is checked on its own, so a database that holds only id 35 still
                // gets id 36.
                model = NetPortBLL.Instance.Get(e => e.id == 36);
                if (model == null)
                {
                    model = new NetPortEntity
                    {
                        id = 36,
                        DeviceID = bf.afp(1907859195),
                        PortName = bf.afp(1907859000),
                        Model = bf.afp(1907858969),
                        IP = bf.afp(1907858987),
                        Port = string.Empty,
                        Enble = false
                    };
                    NetPortBLL.Instance.Save(model, 36);//摄像头控制串口
                }
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856127), ver.ToShortDateString());
            }
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2021, 5, 26), ColumnName = bf.afp(1907859015), ColumnType = ColumnType.String, Length = 50 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907859069), VerDate = new DateTime(2021, 5, 31), ColumnName = bf.afp(1907859048), ColumnType = ColumnType.String, Length = 50 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907859069), VerDate = new DateTime(2021, 5, 31), ColumnName = bf.afp(1907858845), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907815739), VerDate = new DateTime(2021, 6, 8), ColumnName = bf.afp(1907858822), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858855), VerDate = new DateTime(2021, 6, 15), ColumnName = bf.afp(1907858909), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858855), VerDate = new DateTime(2021, 6, 15), ColumnName = bf.afp(1907858894), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858917), VerDate = new DateTime(2021, 6, 18), ColumnName = bf.afp(1907777648), ColumnType = ColumnType.Int, DefaultValue = 100 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858917), VerDate = new DateTime(2021, 6, 18), ColumnName = bf.afp(1907858709), ColumnType = ColumnType.String, Length = 50 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858917), VerDate = new DateTime(2021, 6, 18), ColumnName = bf.afp(1907858694), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858743), VerDate = new DateTime(2021, 6, 19), ColumnName = bf.afp(1907858774), ColumnType = ColumnType.String, Length = 50 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858917), VerDate = new DateTime(2021, 6, 19), ColumnName = bf.afp(1907858759), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858743), VerDate = new DateTime(2021, 6, 21), ColumnName = bf.afp(1907858649), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858743), VerDate = new DateTime(2021, 6, 19), ColumnName = bf.afp(1907858632), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858660), VerDate = new DateTime(2021, 6, 22), ColumnName = bf.afp(1907810326), ColumnType = ColumnType.String, Length = 50, DefaultValue = bf.afp(1907858447) });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858660), VerDate = new DateTime(2021, 6, 22), ColumnName = bf.afp(1907858486), ColumnType = ColumnType.String, Length = 50 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2024, 10, 10), ColumnName = bf.afp(1907858469), ColumnType = ColumnType.Bool, DefaultValue = 0 });
            ver = new DateTime(2021, 7, 30);
            // This check uses <= rather than <, so the block also runs when the stored version
            // equals ver. The lookups by ID keep a repeat run from inserting duplicates.
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856062)) <= ver)//更新通讯
            {
                Expression<Func<CommPortEntity, bool>> commport = (e) => e.ID == 12;
                CommPortEntity model = CommPortBLL.Instance.Get(commport);
                if (model == null)
                {
                    // Ports 12 and 13 differ only in ID, DeviceID and PortName. Where port 11 sets
                    // frame, they set start to the same bf.afp value, and they set HexEnable to
                    // false.
                    model = new CommPortEntity
                    {
                        ID = 12,
                        DeviceID = bf.afp(1907858516),
                        PortName = bf.afp(1907858501),
                        Enble = false,
                        ComName = bf.afp(1907855519),
                        ComBaudrate = bf.afp(1907855488),
                        ComDatabits = bf.afp(1907762990),
                        ComParity = bf.afp(1907795322), 
                        ComStopbits = bf.afp(1907805378),
                        start = bf.afp(1907765416),
                        end = bf.afp(1907765314),
                        HexEnable = false
                    };
                    CommPortBLL.Instance.Save(model, 12);//地磅控制串口
                }
                // The expression variable is reassigned rather than redeclared, because commport
                // is already declared in this block.
                commport = (e) => e.ID == 13;
                model = CommPortBLL.Instance.Get(commport);
                if (model == null)
                {
                    model = new CommPortEntity
                    {
                        ID = 13,
                        DeviceID = bf.afp(1907858550),
                        PortName = bf.afp(1907858535),
                        Enble = false,
                        ComName = bf.afp(1907855519),
                        ComBaudrate = bf.afp(1907855488),
                        ComDatabits = bf.afp(1907762990),
                        ComParity = bf.afp(1907795322), 
                        ComStopbits = bf.afp(1907805378),
                        start = bf.afp(1907765416),
                        end = bf.afp(1907765314),
                        HexEnable = false
                    };
                    CommPortBLL.Instance.Save(model, 13);//地磅控制串口2
                }
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856062), ver.ToShortDateString());
            }
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2021, 9, 1), ColumnName = bf.afp(1907858320), ColumnType = ColumnType.String, Length = 50, NotNull = false });

            // This block is gated twice: first on GetModel(37) returning null, then on the stored
            // version. Once id 37 exists, neither port is added and the version is not updated
            // here, even if id 38 is absent.
            if (NetPortBLL.Instance.GetModel(37) == null)
            {
                ver = new DateTime(2021, 9, 4);
                var dt = SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856127));
                if (dt < ver)//更新串口
                {
                    Expression<Func<NetPortEntity, bool>> commport = (e) => e.id == 37;
                    NetPortEntity model = NetPortBLL.Instance.Get(commport);
                    if (model == null)
                    {
                        // These rows set Port and no PortName. They reuse the IP values of ports
                        // 35 and 36 respectively, and both share one Model and one Port value.
                        model = new NetPortEntity
                        {
                            id = 37,
                            DeviceID = bf.afp(1907858313),
                            Model = bf.afp(1907858364),
                            IP = bf.afp(1907858956),
                            Port = bf.afp(1907858339),
                            Enble = false
                        };
                        NetPortBLL.Instance.Save(model, 37);//欢迎屏控制串口
                    }
                    commport = (e) => e.id == 38;
                    model = NetPortBLL.Instance.Get(commport);
                    if (model == null)
                    {
                        model = new NetPortEntity
                        {
                            id = 38,
                            DeviceID = bf.afp(1907858391),
                            Model = bf.afp(1907858364),
                            IP = bf.afp(1907858987),
                            Port = bf.afp(1907858339),
                            Enble = false
                        };
                        NetPortBLL.Instance.Save(model, 38);//欢迎屏控制串口
                    }
                    SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856127), dt.ToShortDateString());
                }
            }

            tableList2.Add(new TableStruct { TableName = bf.afp(1907858855), VerDate = new DateTime(2021, 9, 15), ColumnName = bf.afp(1907754808), ColumnType = ColumnType.String, Length = 50, NotNull = false });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858394), VerDate = new DateTime(2021, 9, 24), ColumnName = bf.afp(1907792322), ColumnType = ColumnType.Date });

            tableList.Add(new TableStruct { TableName = bf.afp(1907858660), VerDate = new DateTime(2024, 4, 5), ColumnName = bf.afp(1907858418), ColumnType = ColumnType.Int, Length = 50, NotNull = false });

            tableList.Add(new TableStruct { TableName = bf.afp(1907791953), VerDate = new DateTime(2021, 11, 28), ColumnName = bf.afp(1907858196), ColumnType = ColumnType.String, Length = 50, NotNull = false });
            // The tables keyed bf.afp(1907791953) and bf.afp(1907791951) receive matching entries
            // in pairs, with the same column, type, default and stamp, so both tables gain the
            // same flags.
            tableList.Add(new TableStruct { TableName = bf.afp(1907791953), VerDate = new DateTime(2022, 1, 5), ColumnName = bf.afp(1907858177), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907791951), VerDate = new DateTime(2022, 1, 5), ColumnName = bf.afp(1907858177), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856062), VerDate = new DateTime(2022, 2, 22), ColumnName = bf.afp(1907858224), ColumnType = ColumnType.String, Length = 50, NotNull = false });

            tableList.Add(new TableStruct { TableName = bf.afp(1907791953), VerDate = new DateTime(2022, 3, 8), ColumnName = bf.afp(1907858215), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907791951), VerDate = new DateTime(2022, 3, 8), ColumnName = bf.afp(1907858215), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2024, 3, 25), ColumnName = bf.afp(1907762715), ColumnType = ColumnType.Int, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2024, 3, 25), ColumnName = bf.afp(1907855670), ColumnType = ColumnType.String, Length = 50, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2024, 3, 17), ColumnName = bf.afp(1907855887), ColumnType = ColumnType.String, Length = 50, DefaultValue = bf.afp(1907855932), NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856672), VerDate = new DateTime(2022, 3, 11), ColumnName = bf.afp(1907858262), ColumnType = ColumnType.Int, DefaultValue = 0, NotNull = false });

            tableList.Add(new TableStruct { TableName = bf.afp(1907791953), VerDate = new DateTime(2022, 3, 14), ColumnName = bf.afp(1907858243), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907791951), VerDate = new DateTime(2022, 3, 14), ColumnName = bf.afp(1907858243), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });

            tableList.Add(new TableStruct { TableName = bf.afp(1907791953), VerDate = new DateTime(2022, 3, 23), ColumnName = bf.afp(1907858288), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907791951), VerDate = new DateTime(2022, 3, 23), ColumnName = bf.afp(1907858288), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2022, 3, 25), ColumnName = bf.afp(1907858284), ColumnType = ColumnType.Int, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907791953), VerDate = new DateTime(2022, 3, 30), ColumnName = bf.afp(1907858077), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907791951), VerDate = new DateTime(2022, 3, 30), ColumnName = bf.afp(1907858077), ColumnType = ColumnType.Bool, DefaultValue = 0, NotNull = false });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858394), VerDate = new DateTime(2022, 4, 2), ColumnName = bf.afp(1907792339), ColumnType = ColumnType.Int, DefaultValue = 0, NotNull = false });
            tableList.Add(new TableStruct { TableName = bf.afp(1907855440), VerDate = new DateTime(2022, 4, 4), ColumnName = bf.afp(1907858056), ColumnType = ColumnType.Int });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858105), VerDate = new DateTime(2023, 12, 26), ColumnName = bf.afp(1907858116), ColumnType = ColumnType.String, DefaultValue = string.Empty });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2022, 4, 22), ColumnName = bf.afp(1907858164), ColumnType = ColumnType.String });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2022, 4, 23), ColumnName = bf.afp(1907858153), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2023, 6, 28), ColumnName = bf.afp(1907857959), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2023, 11, 22), ColumnName = bf.afp(1907799129), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 10, 23), ColumnName = bf.afp(1907857988), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 10, 30), ColumnName = bf.afp(1907858020), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2022, 5, 24), ColumnName = bf.afp(1907804286), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858394), VerDate = new DateTime(2022, 5, 24), ColumnName = bf.afp(1907857845), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858394), VerDate = new DateTime(2023, 10, 24), ColumnName = bf.afp(1907857824), ColumnType = ColumnType.String, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907815767), VerDate = new DateTime(2022, 5, 26), ColumnName = bf.afp(1907857914), ColumnType = ColumnType.Int, DefaultValue = 0 });
            // These Memo entries give Length 4000, while the other Memo entries give none.
            tableList2.Add(new TableStruct { TableName = bf.afp(1907857898), VerDate = new DateTime(2022, 12, 22), ColumnName = bf.afp(1907857689), ColumnType = ColumnType.Memo, Length = 4000 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907857898), VerDate = new DateTime(2023, 4, 22), ColumnName = bf.afp(1907857726), ColumnType = ColumnType.Memo, Length = 4000 });
            // These two entries also carry a Description; the other entries leave it unset.
            tableList2.Add(new TableStruct { TableName = bf.afp(1907857697), VerDate = new DateTime(2025, 1, 15), ColumnName = bf.afp(1907857757), ColumnType = ColumnType.String, Length = 50,Description = bf.afp(1907857742) });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907857697), VerDate = new DateTime(2025, 1, 15), ColumnName = bf.afp(1907857787), ColumnType = ColumnType.String, Length = 500, Description = bf.afp(1907856967) });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2021, 7, 26), ColumnName = bf.afp(1907804868), ColumnType = ColumnType.String, Length = 50 });

            // Builds specs for twenty numbered tables. The {0:00} format pads the index to two
            // digits, so i = 1 becomes 01 and i = 20 stays 20.
            for (int i = 1; i <= 20; i++)
            {
                // Enumerable.Range(11, 20) yields the twenty values 11 through 30, not 11 through
                // 20, so each table gets columns suffixed 11 to 30. Select is lazy and captures i,
                // which a for loop shares across all its iterations. AddRange enumerates the
                // sequence within the same iteration, so every entry sees the current i;
                // enumerating it after the loop would give every entry i = 21.
                var lists = Enumerable.Range(11, 20).Select(v => new TableStruct {
                    TableName = bf.afp(1907855910) + string.Format("{0:00}", i), 
                    VerDate = new DateTime(2022, 8, 29), 
                    ColumnName = bf.afp(1907857531) + string.Format("{0:00}", v), 
                    ColumnType = ColumnType.Decimal, 
                    Length = 18, 
                    Precision = 3 
                });
                // This table name comes from a format string that takes i, not from the
                // base-plus-suffix form used above. The identity check further down uses the same
                // format, so both steps touch the same twenty tables.
                tableList2.Add(new TableStruct
                {
                    TableName = string.Format(bf.afp(1907857071), i),
                    VerDate = new DateTime(2023, 5, 9),
                    ColumnName = bf.afp(1907855592),
                    ColumnType = ColumnType.Int,
                    DefaultValue = 0
                });
                // In total the loop adds 20 × (1 + 20) = 420 entries to tableList2.
                tableList2.AddRange(lists);
            }
            tableList.Add(new TableStruct { TableName = bf.afp(1907858660), VerDate = new DateTime(2022, 6, 25), ColumnName = bf.afp(1907857769), ColumnType = ColumnType.Int, DefaultValue = 0, NotNull = false });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2022, 6, 29), ColumnName = bf.afp(1907857541), ColumnType = ColumnType.DateTime });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2022, 6, 29), ColumnName = bf.afp(1907857573), ColumnType = ColumnType.Int });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907857619), VerDate = new DateTime(2022, 7, 5), ColumnName = bf.afp(1907857614), ColumnType = ColumnType.String, Length = 100 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907857619), VerDate = new DateTime(2022, 7, 6), ColumnName = bf.afp(1907857658), ColumnType = ColumnType.String, Length = 50 });
            // This alteration is applied directly, with no version check. It therefore runs on
            // every call to UpdateTables, before either list is applied.
            var column2 = new ColumnInfo { ColumnName = bf.afp(1907857467), ColumnType = ColumnType.String, Length = 100, NotNull = false };
            weightInfo.AlterColumn(bf.afp(1907857493), column2);
            // This entry has the same decimal shape, 18 and 3, as the numbered columns in the loop
            // above, but it goes on the base table.
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2022, 8, 29), ColumnName = bf.afp(1907857479), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, NotNull = false });


            tableList2.Add(new TableStruct { TableName = bf.afp(1907857514), VerDate = new DateTime(2022, 10, 26), ColumnName = bf.afp(1907877787), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 2, 21), ColumnName = bf.afp(1907807812), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 12, 5), ColumnName = bf.afp(1907877770), ColumnType = ColumnType.String, Length = 50, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 8, 19), ColumnName = bf.afp(1907770325), ColumnType = ColumnType.String, Length = 50, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907810361), VerDate = new DateTime(2024, 12, 22), ColumnName = bf.afp(1907877796), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 11, 17), ColumnName = bf.afp(1907759119), ColumnType = ColumnType.String, DefaultValue = 1, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907857514), VerDate = new DateTime(2023, 3, 28), ColumnName = bf.afp(1907877842), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858855), VerDate = new DateTime(2023, 4, 8), ColumnName = bf.afp(1907877878), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858855), VerDate = new DateTime(2023, 4, 8), ColumnName = bf.afp(1907877860), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858743), VerDate = new DateTime(2023, 4, 10), ColumnName = bf.afp(1907877878), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907858743), VerDate = new DateTime(2023, 11, 1), ColumnName = bf.afp(1907877651), ColumnType = ColumnType.String, Length = 75 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2023, 4, 15), ColumnName = bf.afp(1907796321), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, DefaultValue = 0 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907858660), VerDate = new DateTime(2023, 5, 9), ColumnName = bf.afp(1907877638), ColumnType = ColumnType.Bool, DefaultValue = 0 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907859069), VerDate = new DateTime(2023, 5, 30), ColumnName = bf.afp(1907877689), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907815767), VerDate = new DateTime(2023, 8, 31), ColumnName = bf.afp(1907800052), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907815767), VerDate = new DateTime(2023, 10, 14), ColumnName = bf.afp(1907767594), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, DefaultValue = 0 });
            tableList.Add(new TableStruct { TableName = bf.afp(1907856127), VerDate = new DateTime(2023, 9, 1), ColumnName = bf.afp(1907856109), ColumnType = ColumnType.Int, DefaultValue = 1 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907877719), VerDate = new DateTime(2023, 12, 11), ColumnName = bf.afp(1907799222), ColumnType = ColumnType.String, Length = 50 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2023, 12, 26), ColumnName = bf.afp(1907877504), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, DefaultValue = 0 });
            // An Int entry with Length 11; Length is passed along even for types other than
            // strings.
            tableList2.Add(new TableStruct { TableName = bf.afp(1907877595), VerDate = new DateTime(2023, 12, 26), ColumnName = bf.afp(1907877430), ColumnType = ColumnType.Int, Length = 11, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2024, 4, 2), ColumnName = bf.afp(1907877442), ColumnType = ColumnType.Date });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907810361), VerDate = new DateTime(2024, 5, 13), ColumnName = bf.afp(1907877498), ColumnType = ColumnType.String, Length = 11, DefaultValue = string.Empty });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907810361), VerDate = new DateTime(2024, 6, 28), ColumnName = bf.afp(1907877481), ColumnType = ColumnType.Int, DefaultValue = 0 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907810361), VerDate = new DateTime(2024, 5, 13), ColumnName = bf.afp(1907877274), ColumnType = ColumnType.String, Length = 19, DefaultValue = string.Empty });
            tableList.Add(new TableStruct { TableName = bf.afp(1907877309), VerDate = new DateTime(2024, 11, 12), ColumnName = bf.afp(1907877332), ColumnType = ColumnType.Int, DefaultValue = 10 });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907855910), VerDate = new DateTime(2024, 11, 15), ColumnName = bf.afp(1907877312), ColumnType = ColumnType.Memo });
            tableList2.Add(new TableStruct { TableName = bf.afp(1907816121), VerDate = new DateTime(2024, 12, 11), ColumnName = bf.afp(1907877373), ColumnType = ColumnType.Int });
            // Range(1, 30) yields 1 through 30, giving thirty Int columns suffixed 01 to 30 on one
            // table. Their VerDate is not fixed: AddRange enumerates the Select at once and calls
            // GetLocalVer thirty times for the config version key, before that key is updated near
            // the end of the method. If that stored version is later than every other VerDate in
            // tableList2, it becomes the maximum stored for tableList2 below.
            tableList2.AddRange(Enumerable.Range(1,30).Select(v => new TableStruct {
                TableName = bf.afp(1907855910),
                VerDate = SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907877353)),
                ColumnName = bf.afp(1907858211) + string.Format("{0:00}", v),
                ColumnType = ColumnType.Int
            }));
            // This is read before the update that stores the config version further down, so it
            // still holds the previous run's version when SysInfo.AddColumn uses it.
            var sysVer = SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907877353));
            // The weight-table version is read before the list is sorted and applied, and it is
            // stored only after AddColumn. Storing it first would make vers already equal to the
            // latest VerDate.
            var vers = weight_informationBLL.Instance.GetLocalVer(bf.afp(1907877124));
            // OrderBy produces a new list that replaces the field, so later readers of tableList2
            // see it sorted.
            tableList2 = tableList2.OrderBy(v => v.VerDate).ToList();
            // AddColumn receives the entries in VerDate order together with the version that was
            // stored before this call.
            weightInfo.AddColumn(tableList2, vers);
            // Max needs a non-empty list, and tableList2 always has entries by this point. The
            // stored value is the latest stamp in the list, not today's date.
            weight_informationBLL.Instance.UpdateDbVer(bf.afp(1907877124), tableList2.Max(v => v.VerDate).ToShortDateString());

            // Gated under a separate key in weight_informationBLL. The block stores its own ver
            // only after checking all twenty tables.
            ver = new DateTime(2022, 4, 15);
            if (weight_informationBLL.Instance.GetLocalVer(bf.afp(1907855226)) < ver)
            {
                string tableName = string.Empty;
                for (int i = 1; i <= 20; i++)
                {
                    // This uses the same format string and the same 1 to 20 range as the loop that
                    // added columns to these tables, so it covers the same names.
                    tableName = string.Format(bf.afp(1907857071), i);
                    // An identity column is created only where ExistIdentity reports none. Tables
                    // that already have one are skipped, even on a run where the version has not
                    // yet been stored.
                    if (!weightInfo.ExistIdentity(tableName, bf.afp(1907810543)))
                    {
                        // The spec marks the column as an auto-incrementing Int primary key on the
                        // named table.
                        weightInfo.AlterColumn(tableName, new ColumnInfo
                        {
                            ColumnName = bf.afp(1907810543),
                            ColumnType = ColumnType.Int,
                            IsPk = true,
                            AutoIncrement = true
                        });
                    }
                }
                weight_informationBLL.Instance.UpdateDbVer(bf.afp(1907855226), ver.ToShortDateString());
            }
            // tableList is applied after tableList2 and after the identity block. It is sorted the
            // same way and applied with sysVer, which was read before the version update that
            // follows.
            tableList = tableList.OrderBy(v => v.VerDate).ToList();
            SysInfo.AddColumn(tableList, sysVer);
            // Stores the latest VerDate in tableList under the key that sysVer and the thirty
            // stamped columns read. Those reads must therefore stay above this call.
            SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907877353), tableList.Max(v => v.VerDate).ToShortDateString());

            // Ids 39, 40 and 41 each sit behind their own ver on the shared port version key. Each
            // block stores its ver, which is below the next block's ver, so if the stored value
            // reads back, a database older than all three gains all three rows in one call.
            ver = new DateTime(2022, 12, 8);
            // The port version key was already advanced by earlier blocks in this method, so its
            // value here depends on which of them ran.
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856127)) < ver)
            {
                Expression<Func<NetPortEntity, bool>> commport = (e) => e.id == 39;
                var model = NetPortBLL.Instance.Get(commport);
                if (model == null)
                {
                    model = new NetPortEntity
                    {
                        id = 39,
                        DeviceID = bf.afp(1907877172),
                        PortName = bf.afp(1907877161),
                        Model = bf.afp(1907877213),
                        IP = bf.afp(1907877191),
                        Port = bf.afp(1907877232),
                        Enble = false
                    };
                    NetPortBLL.Instance.Save(model, 39);//摄像头控制串口
                }
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856127), ver.ToShortDateString());
            }
            ver = new DateTime(2023, 2, 21);
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856127)) < ver)
            {
                Expression<Func<NetPortEntity, bool>> commport = (e) => e.id == 40;
                var model = NetPortBLL.Instance.Get(commport);
                if (model == null)
                {
                    model = new NetPortEntity
                    {
                        id = 40,
                        DeviceID = bf.afp(1907877221),
                        PortName = bf.afp(1907877010),
                        Model = bf.afp(1907876994),
                        IP = bf.afp(1907877029),
                        Port = bf.afp(1907877078),
                        Enble = false
                    };
                    NetPortBLL.Instance.Save(model, 40);//摄像头控制串口
                }
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856127), ver.ToShortDateString());
            }

            ver = new DateTime(2024, 5, 10);
            if (SystemSettingsBLL.Instance.GetLocalVer(bf.afp(1907856127)) < ver)
            {
                Expression<Func<NetPortEntity, bool>> commport = (e) => e.id == 41;
                var model = NetPortBLL.Instance.Get(commport);
                if (model == null)
                {
                    model = new NetPortEntity
                    {
                        id = 41,
                        DeviceID = bf.afp(1907877083),
                        PortName = bf.afp(1907877110),
                        Model = bf.afp(1907877115), 
                        IP = bf.afp(1907877098),
                        Port = bf.afp(1907876870),
                        Enble = false
                    };
                    NetPortBLL.Instance.Save(model, 41);//摄像头控制串口
                }
                SystemSettingsBLL.Instance.UpdateDbVer(bf.afp(1907856127), ver.ToShortDateString());
            }
            ver = new DateTime(2025, 1, 5);
            // The check is <= and the block stores ver itself, so on a database whose stored
            // version equals ver it runs again. The FieldsName lookup keeps that rerun from adding
            // a second row.
            if (ShowFieldsViewBLL.Instance.GetLocalVer(bf.afp(1907754275)) <= ver)
            {
                Expression<Func<ShowFieldsViewEntity, bool>> model = (e) => e.FieldsName == bf.afp(1907876872);
                ShowFieldsViewEntity item = ShowFieldsViewBLL.Instance.Get(model);
                if (item == null)
                {
                    // DisplayOrder is 1 here, against 200 for the thirty numbered fields added
                    // below.
                    item = new ShowFieldsViewEntity 
                    {
                        FieldsName= bf.afp(1907876872),
                        LangName = bf.afp(1907876900),
                        DisplayOrder = 1,
                        ShowFlag = true
                    };
                    ShowFieldsViewBLL.Instance.Save(item);
                }
                ShowFieldsViewBLL.Instance.UpdateDbVer(bf.afp(1907754275), ver.ToShortDateString());
            }
            // Uses the same ver and the same key as the previous block, with <=. After the
            // previous block stores ver, this one still runs in the same call, provided the stored
            // value reads back unchanged.
            ver = new DateTime(2025, 1, 5);
            if (ShowFieldsViewBLL.Instance.GetLocalVer(bf.afp(1907754275)) <= ver)
            {
                // Adds thirty field rows, one for each i from 1 to 30. FieldsName and LangName are
                // both set to the same formatted name.
                for (int i = 1; i <= 30; i++)
                {
                    // The expression captures i. Get is called within the same iteration, so each
                    // lookup uses the current i.
                    Expression<Func<ShowFieldsViewEntity, bool>> model = (e) => e.FieldsName == string.Format(bf.afp(1907857081),i);
                    ShowFieldsViewEntity item = ShowFieldsViewBLL.Instance.Get(model);
                    if (item == null)
                    {
                        item = new ShowFieldsViewEntity
                        {
                            FieldsName = string.Format(bf.afp(1907857081), i),
                            LangName = string.Format(bf.afp(1907857081),i),
                            DisplayOrder = 200,
                            ShowFlag=true
                        };
                        ShowFieldsViewBLL.Instance.Save(item);
                    }
                }
                // Stored after the loop, so a failure part-way through leaves the version
                // unchanged. Rows already saved are then found by their FieldsName lookup on the
                // next run.
                ShowFieldsViewBLL.Instance.UpdateDbVer(bf.afp(1907754275), ver.ToShortDateString());
            }
        }
    }
}
