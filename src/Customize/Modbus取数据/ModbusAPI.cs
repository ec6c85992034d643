/*
 * Publishes the latest completed weighing record as holding registers of a Modbus RTU slave on a
 * serial port. A timer tick checks at most every five seconds whether the port is open and, if it
 * is not, builds the port from the option properties, opens it, creates an RTU slave and stays in
 * its Listen call until that returns or throws. Before listening it starts a background thread
 * that, every two seconds and under the shared lock, rebuilds the static data model from the
 * record and the live bridge weight. That thread then copies each attributed property into the
 * slave's registers by reflection. When Listen ends, clearing the slave reference stops that
 * thread.
 */
using Customize;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Modbus.Device;
using Modbus.Data;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;
using System.Threading;
using System.IO;

namespace Customize.Modbus取数据
{
    /// <summary>
    /// The attributes carry this customizer's key and display name and a web API route; the
    /// constructor also registers the instance with ApiHelper.
    /// </summary>
    [CustomizeKeyAttribute("527FA5BC-2D7B-11F1-8B01-D017C2D38ADF", "Modbus标准接口")]
    [WebApiAttribute("api/modbus")]
    public class ModbusAPI : CustomizerBase
    {
        /// <summary>
        /// Replaced by a new SerialPort on every start attempt; OnTimer only reads its IsOpen state
        /// to decide whether another attempt is needed.
        /// </summary>
        private SerialPort serialPort;

        /// <summary>
        /// Acts as the identity token for the poll thread, which keeps running only while this
        /// field still refers to the slave it was started with. Volatile so that the poll thread
        /// sees the reset to null made on the listening thread.
        /// </summary>
        private volatile Modbus.Device.ModbusSlave _pollSlave;


        /// <summary>
        /// Created lazily by Instance; the public constructor can still create further instances,
        /// and each one registers itself with ApiHelper.
        /// </summary>
        private static ModbusAPI _instance;
        private readonly SysOptions _sysOptions = SysOptions.Instance;
        readonly Weighing.BLL.weight_informationBLL weight_InformationDal = Weighing.BLL.weight_informationBLL.Instance;
        /// <summary>
        /// One static lock guards both singleton creation and each poll pass, so these two never
        /// run at the same time.
        /// </summary>
        private static readonly object _lockObj = new object();

        /// <summary>
        /// Starts at construction time, so the first start attempt comes at least five seconds
        /// after the object is created.
        /// </summary>
        private DateTime lastScanTime = DateTime.Now;//上次开始扫码时间

        /// <summary>
        /// Defaults to 0, which StartModbus maps to Parity.None.
        /// </summary>
        private int _modbusApiParity;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both passed the outer test from each creating one.
        /// </summary>
        public static ModbusAPI Instance
        {
            get
            {
                if (_instance == null)
                    lock (_lockObj)
                    {
                        if (_instance == null)
                            _instance = new ModbusAPI();
                    }
                return _instance;
            }
        }

        /// <summary>
        /// Option defaults apply until another value is assigned; StartModbus reads all of these
        /// each time it opens the port.
        /// </summary>
        [OptionAttribute("ModbusApiSerialName")]
        public string ModbusApiSerialName { set; get; } = "COM3";

        [OptionAttribute("ModbusApiBaudRate")]
        public int ModbusApiBaudRate { set; get; } = 9600;

        [OptionAttribute("ModbusApiDataBits")]
        public int ModbusApiDataBits { set; get; } = 8;

        /// <summary>
        /// 0 maps to None, 1 to Odd and 2 to Even; any other value falls back to None in
        /// StartModbus.
        /// </summary>
        [OptionAttribute("ModbusApiParity")]
        public int ModbusApiParity
        {
            set { _modbusApiParity = value; }
            get { return _modbusApiParity; }
        }

        /// <summary>
        /// 0, 1 and 2 map to StopBits None, One and Two; any other value falls back to One.
        /// </summary>
        [OptionAttribute("ModbusApiStopBits")]
        public int ModbusApiStopBits { set; get; } = 1;

        /// <summary>
        /// Cast to byte when the slave is created, so only the low eight bits count; for example
        /// 257 becomes slave id 1.
        /// </summary>
        [OptionAttribute("ModbusApiSlaveId")]
        public int ModbusApiSlaveId { set; get; } = 1;

        public ModbusAPI()
        {
            // Registration happens in the constructor, so every instance becomes reachable through
            // ApiHelper as soon as it is built.
            Weighing.Comm.ApiHelper.Instance.RegisterApi(this);
        }


        /// <summary>
        /// 定时器方法
        /// 有串口时开始扫
        /// </summary>
        protected override void OnTimer()
        {
            // The timestamp is refreshed before the attempt, so a failing start is retried no more
            // often than every five seconds. For example, with the last attempt at t=0, ticks at
            // t=3s do nothing and the first tick after t=5s tries again if the port is missing or
            // closed.
            if (lastScanTime.AddSeconds(5) < DateTime.Now)
            {
                lastScanTime = DateTime.Now;
                if (serialPort == null || !serialPort.IsOpen)
                {
                    StartModbus();
                }
            }
        }

        /// <summary>
        /// 启动Modbus服务
        /// </summary>
        private void StartModbus()
        {

            Weighing.LogHelper.Trace("🔹 启动Modbus服务...");
            try
            {
                // 1. 初始化串口
                serialPort = new SerialPort(ModbusApiSerialName, ModbusApiBaudRate);
                // The data bits come from the option and are not fixed at 8; the first trace line
                // below prints 8 whatever the option holds.
                serialPort.DataBits = ModbusApiDataBits; // 8数据位

                switch (ModbusApiParity)
                {
                    case 0: serialPort.Parity = Parity.None; break;
                    case 1: serialPort.Parity = Parity.Odd; break;
                    case 2: serialPort.Parity = Parity.Even; break;
                    default: serialPort.Parity = Parity.None; break;
                }

                switch (ModbusApiStopBits)
                {
                    case 0: serialPort.StopBits = StopBits.None; break;
                    case 1: serialPort.StopBits = StopBits.One; break;
                    case 2: serialPort.StopBits = StopBits.Two; break;
                    default: serialPort.StopBits = StopBits.One; break;
                }

                // If the port is missing or busy, Open throws and the outer catch logs the error.
                // No slave or poll thread is created on that attempt.
                serialPort.Open();

                Weighing.LogHelper.Trace("✅ 串口 " + serialPort.PortName + " 已打开（8位数据位）");
                Weighing.LogHelper.Trace(string.Format("✅ 串口 {0} 已打开（{1},{2},{3},{4}）",
                    serialPort.PortName, ModbusApiBaudRate, serialPort.DataBits, serialPort.Parity, serialPort.StopBits));

                // 2. 创建Modbus从站
                var modbusSlave = ModbusSerialSlave.CreateRtu((byte)this.ModbusApiSlaveId, serialPort);

                //线程
                _pollSlave = modbusSlave;
                // The poll thread is started before Listen so that the registers are filled while
                // the slave answers requests. IsBackground keeps the thread from holding the
                // process open at exit.
                var thread = new Thread(() => LoopModbusDataPoll(modbusSlave))
                {
                    IsBackground = true
                };
                thread.Start();

                try
                {
                    // 4. 监听串口并处理Modbus命令
                    Weighing.LogHelper.Trace("🔹 开始监听串口，处理Modbus-RTU命令...");
                    // Listen keeps serving master requests on this thread and returns or throws
                    // only when the port fails or is closed; the code after it runs only then.
                    modbusSlave.Listen();
                }
                catch (IOException e)
                {
                    Weighing.LogHelper.Error("加载modbusSlave.Listen()时异常：" + e.Message);
                }
                catch (Exception e)
                {
                    Weighing.LogHelper.Error("创建modbusSlave时异常：" + e.Message);
                }
                finally
                {
                    // 资源释放
                    _pollSlave = null;
                    // Clearing _pollSlave first makes the poll loop's identity check fail on its
                    // next pass, so it stops instead of writing into a disposed slave's store.
                    modbusSlave?.Dispose();
                }
            }
            catch (Exception e)
            {
                // Reached when building or opening the port fails. The port is closed if it was
                // opened, so the next timer tick sees it closed and tries again.
                Weighing.LogHelper.Error("启动Modbus时异常：" + e.Message);
                Weighing.LogHelper.Trace("尝试重启串口：" + serialPort?.PortName + " ，五秒后再次尝试重启...");
                if (serialPort != null && serialPort.IsOpen)
                {
                    Weighing.LogHelper.Trace("关闭串口：" + serialPort.PortName);
                    serialPort.Close();
                }
            }
        }

        /// <summary>
        /// 串口数据接收事件（打印实际接收到的请求）
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // 放入线程池处理，避免事件超时
            Thread thread = new Thread(() => ProcessSerialData((SerialPort)sender))
            {
                // Each event starts its own background thread that runs ProcessSerialData.
                IsBackground = true
            };
            thread.Start();
        }

        /// <summary>
        /// 处理串口数据
        /// </summary>
        private void ProcessSerialData(SerialPort serialPort)
        {
            // The buffer is reused on every read; the parsing below reads bytes 0 to 5 as slave
            // id, function code, start address and register count, on the basis that a request
            // frame begins at buffer[0].
            byte[] buffer = new byte[256];
            // With a 500 ms timeout, an idle port produces TimeoutException, which simply restarts
            // the loop, so this method loops for as long as its thread lives.
            serialPort.ReadTimeout = 500;

            while (true)
            {
                try
                {
                    try
                    {
                        serialPort.Read(buffer, 0, buffer.Length);
                    }
                    catch (System.TimeoutException)
                    {
                        continue;
                    }

                    byte slaveId = buffer[0];
                    if (buffer[1] == 0x03)
                    {
                        // Start address and count are big-endian 16-bit values; for example, bytes
                        // 0x00 0x64 give address 100 and bytes 0x00 0x0A give a count of 10.
                        ushort startAddr = (ushort)((buffer[2] << 8) + buffer[3]);
                        ushort regCount = (ushort)((buffer[4] << 8) + buffer[5]);
                        Weighing.LogHelper.Trace(string.Format(
                            "📥 【实际接收请求】从站ID：{0}，起始地址：{1}，请求数量：{2}（功能码0x03）", slaveId, startAddr,
                            regCount));
                    }

                    // A short pause between reads once a request has been logged.
                    Thread.Sleep(10);
                }
                catch (IOException e)
                {
                    Weighing.LogHelper.Error("🔥 加载ProcessSerialData时出现IO异常：" + e.Message);
                }
                catch (Exception e)
                {
                    Weighing.LogHelper.Trace("🔥 加载ProcessSerialData时出现异常：" + e.Message);
                    // Other errors pause for 100 ms before the next read; IO errors are logged and
                    // the loop continues at once.
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 定时更新Modbus数据存储
        /// </summary>
        private void LoopModbusDataPoll(Modbus.Device.ModbusSlave modbusSlave)
        {
            // The store is taken once; every write in this loop goes into the store of the slave
            // this thread was started for.
            DataStore dataStore = modbusSlave.DataStore;
            // The loop ends when StartModbus clears _pollSlave or a newer start replaces it, so
            // each slave has at most one active poll loop.
            while (_pollSlave == modbusSlave)
            {
                // GetData replaces the static model and LoadDataToDataModel reads it, so both run
                // under one lock to keep the registers from mixing two models.
                lock (_lockObj)
                {
                    GetData();

                    LoadDataToDataModel(dataStore);
                }

                // 改为2秒更新一次（更长）
                Thread.Sleep(2000);
            }
        }

        #region 获取业务数据

        /// <summary>
        /// Static, so the model is shared by all instances; its property initializers are what gets
        /// published while no completed record exists.
        /// </summary>
        private static ModbusDataStore dataModel = new ModbusDataStore();

        private void GetData()
        {
            // A fresh model on every pass means that values missing from the record fall back to
            // the defaults instead of keeping values from an earlier record.
            dataModel = new ModbusDataStore();

            // If no completed record is returned, nothing below runs and the model keeps its
            // initializer defaults, including the sample weights and current times.
            var weight_info = weight_InformationDal.GetLastCompleted();
            if (weight_info != null)
            {
                // Only this value is the live weight on the bridge; every other field comes from
                // the stored record.
                dataModel.Weight_40001 = (float)base.IMain.BridgeWeight;
                dataModel.Gross_40003 = (float)weight_info.gross_weight;
                dataModel.Tare_40005 = (float)weight_info.tare_weight;
                dataModel.Net_40007 = (float)weight_info.net_weight;
                // Nullable numeric fields become 0 when null, so a missing deduction gives 0.0 in
                // registers 9 and 10.
                dataModel.Deduction_40009 = weight_info.deduction_weight == null ? 0 : (float)weight_info.deduction_weight;
                dataModel.Actual_40011 = weight_info.actual_weight == null ? 0 : (float)weight_info.actual_weight;
                dataModel.Coefficient_40013 = weight_info.coefficient == null ? 0 : (float)weight_info.coefficient;
                dataModel.Capacity_40015 = weight_info.capacity == null ? 0 : (float)weight_info.capacity;
                dataModel.Price_40017 = weight_info.price == null ? 0 : (float)weight_info.price;
                dataModel.Money_40019 = weight_info.money == null ? 0 : (float)weight_info.money;
                dataModel.Charges_40021 = weight_info.weighing_charges == null ? 0 : (float)weight_info.weighing_charges;
                dataModel.First_40023 = weight_info.first_weight_value == null ? 0 : (float)weight_info.first_weight_value;
                dataModel.Second_40025 = weight_info.second_weight_value == null ? 0 : (float)weight_info.second_weight_value;

                // Text codes map to register values; for example "初" gives 3, while null or any
                // unlisted text gives 1.
                var poundTypeMap = new Dictionary<string, ushort>
                {
                    { "单次", 2 }, { "初", 3 }, { "复", 4 }
                };
                dataModel.PoundType_40027 = weight_info.pound_type != null && poundTypeMap.ContainsKey(weight_info.pound_type) ? poundTypeMap[weight_info.pound_type] : (ushort)1;

                var dataStatusMap = new Dictionary<string, ushort>
                {
                    { "已完成", 2 }, { "第一次", 3 }, { "第二次", 4 }
                };
                // Same scheme: "已完成" gives 2, and null or any other status gives 1.
                dataModel.DataStatus_40028 = weight_info.data_status != null && dataStatusMap.ContainsKey(weight_info.data_status) ? dataStatusMap[weight_info.data_status] : (ushort)1;

                var weighingModeMap = new Dictionary<string, ushort>
                {
                    { "自动", 2 }, { "手动", 3 }
                };
                // "自动" gives 2, "手动" gives 3, and anything else, including null, gives 1.
                dataModel.WeighingMode_40029 = weight_info.weighing_mode != null && weighingModeMap.ContainsKey(weight_info.weighing_mode) ?
                    weighingModeMap[weight_info.weighing_mode] : (ushort)1;

                // Only the exact text "超限" gives 2; every other value, including null, gives 1.
                dataModel.WeighingType_40030 = weight_info.weighing_type == "超限" ? (ushort)2 : (ushort)1;

                // On a parse failure TryParse sets time to DateTime.MinValue, so an empty or bad
                // timestamp is written as the minimum date instead of the default current time.
                // The same variable is reused for each field below.
                DateTime.TryParse(weight_info.weighing_time, out var time);
                dataModel.WeighingTime_40031 = time;

                DateTime.TryParse(weight_info.first_weighing_time, out time);
                dataModel.FirstTime_40033 = time;

                DateTime.TryParse(weight_info.second_weighing_time, out time);
                dataModel.SecondTime_40035 = time;

                DateTime.TryParse(weight_info.gross_weight_time, out time);
                dataModel.GrossTime_40037 = time;

                DateTime.TryParse(weight_info.tare_weight_time, out time);
                dataModel.TareTime_40039 = time;

                // Text fields may be null; LoadDataToDataModel skips null values, so their
                // registers keep whatever was written on an earlier pass.
                dataModel.Plate_40101 = weight_info.car_number;

                // A serial number that is not numeric or does not fit in a long leaves no at 0.
                long.TryParse(weight_info.serial_number, out var no);
                dataModel.No_40107 = no;

                dataModel.Person_40201 = weight_info.gross_weighman;
                dataModel.Person2_40251 = weight_info.tare_weighman;
                dataModel.Consigner_40301 = weight_info.consigner;
                dataModel.Consignee_40351 = weight_info.consignee;
                dataModel.Variety_40401 = weight_info.variety;
                dataModel.Specification_40451 = weight_info.specification;
            }
        }

        #endregion 获取业务数据

        #region 写PLC数据

        /// <summary>
        /// 通过反射将数据按照特性配置写入指定地址
        /// </summary>
        private void LoadDataToDataModel(DataStore dataStore)
        {
            // Every public property is visited on each pass; each one writes its own register
            // range, so the visiting order does not affect the result.
            PropertyInfo[] properties = typeof(ModbusDataStore).GetProperties();
            foreach (var prop in properties)
            {
                // Properties without the attribute are not published.
                ModbusDataAttribute attr = prop.GetCustomAttribute<ModbusDataAttribute>();
                if (attr == null) continue;

                object value = prop.GetValue(dataModel);
                // Among the model's property types only strings can be null here; those registers
                // are left unchanged.
                if (value == null) continue;

                // StartAddress is used directly as the register index; for example Gross_40003 has
                // StartAddress 3 and fills registers 3 and 4.
                int address = attr.StartAddress;
                if (prop.PropertyType == typeof(ushort))
                {
                    // A ushort must declare exactly one register; any other length is logged and
                    // skipped, whatever the message text says.
                    if (attr.Length != 1)
                    {
                        Weighing.LogHelper.Error("属性" + prop.Name + "长度大于1");
                        continue;
                    }
                    // The ushort is stored directly as one register with no conversion.
                    dataStore.HoldingRegisters[address] = (ushort)value;
                }
                else if (prop.PropertyType == typeof(float))
                {
                    // Floats take exactly two registers, and the helper decides how the four bytes
                    // are split between them.
                    if (attr.Length != 2)
                    {
                        Weighing.LogHelper.Error("属性" + prop.Name + "长度大于2");
                        continue;
                    }
                    ModbusTypeConvertHelper.WriteFloatToRegisters(
                        dataStore.HoldingRegisters, address, (float)value);
                }
                else if (prop.PropertyType == typeof(long) || prop.PropertyType == typeof(long))
                {
                    // The long serial number must declare four registers (64 bits).
                    if (attr.Length != 4)
                    {
                        Weighing.LogHelper.Error("属性" + prop.Name + "长度大于4");
                        continue;
                    }
                    ModbusTypeConvertHelper.WriteLongToRegisters(
                        dataStore.HoldingRegisters, address, (long)value);
                }
                else if (prop.PropertyType == typeof(DateTime))
                {
                    // Times take two registers, and the helper decides the encoding.
                    if (attr.Length != 2)
                    {
                        Weighing.LogHelper.Error("属性" + prop.Name + "长度大于2");
                        continue;
                    }
                    ModbusTypeConvertHelper.WriteTimeToRegisters(
                        dataStore.HoldingRegisters, address, (DateTime)value);
                }
                else if (prop.PropertyType == typeof(string))
                {
                    // Strings need at least two registers. The attribute length is not passed to
                    // the helper, so the helper, not Length, decides how many registers the text
                    // fills.
                    if (attr.Length < 2)
                    {
                        Weighing.LogHelper.Error("属性" + prop.Name + "长度大于2");
                        continue;
                    }
                    ModbusTypeConvertHelper.WriteStringToRegisters(
                        dataStore.HoldingRegisters, address, (string)value);
                }
                else
                {
                    // Unsupported property types are logged again on every two-second pass.
                    Weighing.LogHelper.Error(string.Format("不支持的属性类型：{0}", prop.PropertyType));
                }
            }
        }

        /// <summary>
        /// 测试写数据
        /// </summary>
        /// <param name="dataStore"></param>
        private void TestModbusData(DataStore dataStore)
        {
            // 40001：随机重量
            var num = 1;
            // Register 1 gets a random whole number from 0 to 49999 as a float; the remaining
            // writes copy the current model to fixed addresses.
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, new Random().Next(0, 50000));

            num = 3;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Gross_40003);

            num = 5;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Tare_40005);

            num = 7;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Net_40007);

            num = 9;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Deduction_40009);

            num = 11;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Actual_40011);

            num = 13;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Coefficient_40013);

            num = 15;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Capacity_40015);

            num = 17;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Price_40017);

            num = 19;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Money_40019);

            num = 21;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Charges_40021);

            num = 23;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.First_40023);

            num = 25;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.Second_40025);

            num = 27;
            // The ushort code properties are widened to float here and go through the float
            // writer, unlike in LoadDataToDataModel.
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.PoundType_40027);

            num = 28;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.DataStatus_40028);

            num = 29;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.WeighingMode_40029);

            num = 30;
            ModbusTypeConvertHelper.WriteFloatToRegisters(dataStore.HoldingRegisters, num, dataModel.WeighingType_40030);

            num = 31;
            ModbusTypeConvertHelper.WriteTimeToRegisters(dataStore.HoldingRegisters, num, dataModel.WeighingTime_40031);

            num = 33;
            ModbusTypeConvertHelper.WriteTimeToRegisters(dataStore.HoldingRegisters, num, dataModel.FirstTime_40033);

            num = 35;
            ModbusTypeConvertHelper.WriteTimeToRegisters(dataStore.HoldingRegisters, num, dataModel.SecondTime_40035);

            num = 37;
            ModbusTypeConvertHelper.WriteTimeToRegisters(dataStore.HoldingRegisters, num, dataModel.GrossTime_40037);

            num = 39;
            ModbusTypeConvertHelper.WriteTimeToRegisters(dataStore.HoldingRegisters, num, dataModel.TareTime_40039);

            num = 101;
            ModbusTypeConvertHelper.WriteStringToRegisters(dataStore.HoldingRegisters, num, dataModel.Plate_40101);

            num = 14;
            ModbusTypeConvertHelper.WriteLongToRegisters(dataStore.HoldingRegisters, num, dataModel.No_40107);

            num = 201;
            ModbusTypeConvertHelper.WriteStringToRegisters(dataStore.HoldingRegisters, num, dataModel.Person_40201);

            num = 251;
            ModbusTypeConvertHelper.WriteStringToRegisters(dataStore.HoldingRegisters, num, dataModel.Person2_40251);

            num = 301;
            ModbusTypeConvertHelper.WriteStringToRegisters(dataStore.HoldingRegisters, num, dataModel.Consigner_40301);

            num = 351;
            ModbusTypeConvertHelper.WriteStringToRegisters(dataStore.HoldingRegisters, num, dataModel.Consignee_40351);

            num = 401;
            ModbusTypeConvertHelper.WriteStringToRegisters(dataStore.HoldingRegisters, num, dataModel.Variety_40401);

            num = 451;
            ModbusTypeConvertHelper.WriteStringToRegisters(dataStore.HoldingRegisters, num, dataModel.Specification_40451);
        }

        /// <summary>
        /// 通知插件当前称重状态
        /// </summary>
        /// <param name="carInfo"></param>
        /// <returns></returns>
        public override CustomizePlateResponse AfterNewPlate(Weighing.PlateInfo carInfo)
        {
            // Every plate notification is answered with Cancel set to true; carInfo is not read.
            return new CustomizePlateResponse() { Cancel = true };
        }

        public class BaseRequest
        {
            public int Index { set; get; }
        }

        /// <summary>
        /// Request shape with an index from BaseRequest plus a key and a boolean value.
        /// </summary>
        public class PlcControlModel : BaseRequest
        {
            public string Key { set; get; }

            public bool Val { set; get; }
        }

        /// <summary>
        /// Marks a model property with its first register and its register count;
        /// LoadDataToDataModel requires length 1 for ushort, 2 for float and DateTime, 4 for long
        /// and at least 2 for string.
        /// </summary>
        public class ModbusDataAttribute : Attribute
        {
            public int StartAddress { get; set; } // 起始地址
            public int Length { get; set; } // 位数

            public ModbusDataAttribute(int startAddress, int len)
            {
                StartAddress = startAddress;
                Length = len;
            }
        }

        /// <summary>
        /// 业务数据模型
        /// 注释上起始地址+起始地址长度
        /// </summary>
        public class ModbusDataStore
        {
            // 40001-40002：重量值（4字节float）
            [ModbusDataAttribute(1, 2)] public float Weight_40001 { get; set; }

            /// <summary>
            /// These initial weights are published whenever no completed record is found.
            /// </summary>
            [ModbusDataAttribute(3, 2)] public float Gross_40003 { get; set; } = 48100f; //毛重

            [ModbusDataAttribute(5, 2)] public float Tare_40005 { get; set; } = 22300f; //皮重

            [ModbusDataAttribute(7, 2)] public float Net_40007 { get; set; } = 25800f; // 净重

            [ModbusDataAttribute(9, 2)] public float Deduction_40009 { get; set; } = 0f; //扣杂重

            [ModbusDataAttribute(11, 2)] public float Actual_40011 { get; set; } = 0f; //扣杂后重量

            [ModbusDataAttribute(13, 2)] public float Coefficient_40013 { get; set; } = 0f; //扣杂系数

            [ModbusDataAttribute(15, 2)] public float Capacity_40015 { get; set; } = 0f; //核载重量

            [ModbusDataAttribute(17, 2)] public float Price_40017 { get; set; } = 0f; //单价

            [ModbusDataAttribute(19, 2)] public float Money_40019 { get; set; } = 0f; //金额

            [ModbusDataAttribute(21, 2)] public float Charges_40021 { get; set; } = 0f; //收费金额

            [ModbusDataAttribute(23, 2)] public float First_40023 { get; set; } = 0f; //上磅重量

            [ModbusDataAttribute(25, 2)] public float Second_40025 { get; set; } = 0f; //下磅重量

            /// <summary>
            /// The code values match the text mappings in GetData; 1 is the fallback for null or
            /// unknown text.
            /// </summary>
            [ModbusDataAttribute(27, 1)] public ushort PoundType_40027 { get; set; } = 1; //磅单类型 1=打印磅单 2=单次磅单 3=初磅 4=复磅

            [ModbusDataAttribute(28, 1)] public ushort DataStatus_40028 { get; set; } = 1; //数据状态 1=未完成 2=已完成 3=初 4=复

            [ModbusDataAttribute(29, 1)] public ushort WeighingMode_40029 { get; set; } = 1; //称重模式 1=其他 2=自动 3=手动

            [ModbusDataAttribute(30, 1)] public ushort WeighingType_40030 { get; set; } = 1; //称重类型 1=正常 2=超限

            /// <summary>
            /// DateTime.Now is captured when each model is built, so with no record these registers
            /// show the time of the latest two-second pass.
            /// </summary>
            [ModbusDataAttribute(31, 2)] public DateTime WeighingTime_40031 { get; set; } = DateTime.Now; //称重时间

            [ModbusDataAttribute(33, 2)] public DateTime FirstTime_40033 { get; set; } = DateTime.Now; //上磅时间

            [ModbusDataAttribute(35, 2)] public DateTime SecondTime_40035 { get; set; } = DateTime.Now; //下磅时间

            [ModbusDataAttribute(37, 2)] public DateTime GrossTime_40037 { get; set; } = DateTime.Now; //毛重时间

            [ModbusDataAttribute(39, 2)] public DateTime TareTime_40039 { get; set; } = DateTime.Now; //皮重时间

            /// <summary>
            /// Six registers starting at 101, so the serial number starts right after them at 107.
            /// </summary>
            [ModbusDataAttribute(101, 6)] public string Plate_40101 { get; set; } = "沪A12345"; //车牌（40101-40106）

            /// <summary>
            /// Four registers, 107 to 110, hold the 64-bit value.
            /// </summary>
            [ModbusDataAttribute(107, 4)] public long No_40107 { get; set; } = 20251214100005; //流水号（40107-40110）

            /// <summary>
            /// Each text block starts 50 registers after the previous one (201, 251, 301, 351, 401,
            /// 451), matching its declared length of 50, so the blocks do not overlap.
            /// </summary>
            [ModbusDataAttribute(201, 50)] public string Person_40201 { get; set; } = ""; //称重员

            [ModbusDataAttribute(251, 50)] public string Person2_40251 { get; set; } = ""; //第二称重员

            [ModbusDataAttribute(301, 50)] public string Consigner_40301 { get; set; } = ""; //发货单位

            [ModbusDataAttribute(351, 50)] public string Consignee_40351 { get; set; } = ""; //收货单位

            [ModbusDataAttribute(401, 50)] public string Variety_40401 { get; set; } = ""; //品种

            [ModbusDataAttribute(451, 50)] public string Specification_40451 { get; set; } = ""; //规格
        }

        #endregion 写PLC数据
    }
}
