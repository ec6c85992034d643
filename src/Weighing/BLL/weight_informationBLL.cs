/*
 * Reads and writes weighing records in the weight_information and weighing_information tables,
 * plus the plan rows in vbs_carplanmessage, through a single lazily created instance. Serial
 * numbers drive most lookups. SaveDict, GenSerialNumber and GenYearSerial build them; the Get…
 * methods find records by serial, plate, plan id or card; the Update…/Set… methods change single
 * status columns. The upload state columns (uploadzcState, uploadKdState, zcpicState,
 * zcvideoState, uploadeedsState) form a loop. Selector methods pick rows in state 0 or 2, the
 * setters record each outcome, and the Reset… methods put failed rows back to 0 so they are picked
 * again. SQL text is chosen per dbSet.DbType, with MySQL, Oracle and SQL Server fragments built in
 * place.
 */
using Dapper;
using HslCommunication.Reflection;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Weighing.BLL.Managers;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.Entity.Models;

namespace Weighing.BLL
{
    [WebApi("weight_information")]
    public class weight_informationBLL : DataDB<weight_informationEntity>, ISerialQuery
    {
        #region 构造函数和属性

        /// <summary>
        /// Prevents a default instance of the <see cref="weight_informationBLL" /> class from being created.
        /// </summary>
        private weight_informationBLL()
        {
        }

        /// <summary>
        /// Null until the first Instance read, and null again after Dispose; the next read then
        /// builds a fresh object through the private constructor.
        /// </summary>
        private static weight_informationBLL _instance = null;

        /// <summary>
        /// The lock object serialises construction, so threads racing on the first Instance read
        /// cannot both create an instance.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static weight_informationBLL Instance
        {
            get
            {
                // The unlocked check skips the lock on every read once the instance exists; the
                // second check inside the lock catches a thread that waited while another one
                // finished construction.
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new weight_informationBLL();
                        }
                    }
                }
                return weight_informationBLL._instance;
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public static void Dispose()
        {
            // Only the static reference is cleared; nothing is released here, and the next
            // Instance read constructs a new object.
            _instance = null;
        }
        #endregion

        /// <summary>
        /// Fixes the charactersets.
        /// </summary>
        /// <returns></returns>
        [Execute]
        public bool FixCharacterset()
        {
            try
            {
                // Only the Oracle branch does any work; every other database type logs its type
                // and still returns true.
                if (dbSet.DbType == DatabaseType.Oracle)
                {
                    // The query lists the columns of the schema named dbSet.DbName whose character
                    // set differs from that schema's default. The name is formatted into both
                    // places, once for the column filter and once for the default lookup.
                    string sql_charset = string.Format(@"SELECT table_schema ,table_name, column_name, data_type, character_maximum_length FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema='{0}' and character_set_name <> (SELECT default_character_set_name FROM INFORMATION_SCHEMA.SCHEMATA WHERE schema_name='{0}');", dbSet.DbName);
                    var list = db.Query<FieldModel>(sql_charset);
                    if (list != null && list.Count() > 0)
                    {
                        LogHelper.Trace("检测到需要修复的字符集字段数:" + list.Count().ToString());
                        // Grouping by table yields one ALTER TABLE statement per table, carrying
                        // all of that table's columns as comma-separated modify clauses.
                        var groups = list.GroupBy(g => g.TableName).ToList();
                        List<string> sqlList = new List<string>();
                        foreach (var group in groups)
                        {
                            if (group.Count() > 0)
                            {
                                var sql = "ALTER TABLE " + group.Key + " ";
                                foreach (var field in group)
                                {
                                    string str_field_name = field.FieldName;
                                    string data_type = field.FieldType;
                                    string tmpFieldLength = field.FieldLength;
                                    // Only char, varchar and the three text types get a clause;
                                    // every other type falls to default and adds nothing.
                                    switch (field.FieldType)
                                    {
                                        case "varchar":
                                        case "char":
                                            {
                                                // A varchar column of length 50 becomes " modify
                                                // column name varchar(50)  CHARACTER SET utf8mb4,";
                                                // the trailing comma is removed once the table's
                                                // loop ends.
                                                sql = sql + " modify column " + str_field_name + " " + data_type + "(" + tmpFieldLength + ")  CHARACTER SET utf8mb4,";
                                                break;
                                            }
                                        case "longtext":
                                        case "mediumtext":
                                        case "text":
                                            {
                                                var tableName = field.TableName;
                                                var fieldName = field.FieldName;
                                                // For text columns, both conditions must hold for
                                                // the special case: the table name contains 合单信息表
                                                // and the field name contains 卡号. Only then is the
                                                // column typed varchar(32); any other text column
                                                // keeps its own type.
                                                if (tableName.Contains("合单信息表") && fieldName.Contains("卡号"))
                                                {
                                                    //卡号字段禁止使用 text类型，不然建立索引会出错
                                                    sql = sql + " modify column " + str_field_name + " varchar(32)  CHARACTER SET utf8mb4,";
                                                }
                                                else
                                                {
                                                    sql = sql + " modify column " + str_field_name + " " + data_type + " CHARACTER SET utf8mb4,";
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                // Leaves the switch and moves on to the next field
                                                // without adding a clause.
                                                continue;
                                            }
                                    }
                                }
                                // TrimEnd(',') drops the comma after the last clause before the
                                // semicolon is added, so "...utf8mb4," ends as "...utf8mb4;".
                                sqlList.Add(sql.TrimEnd(',') + ";");
                            }
                        }

                        // The generated statements are logged joined with no separator, before any
                        // of them runs.
                        LogHelper.Trace("生成的字符集修复SQL语句:" + string.Join("", sqlList));
                        // Statements run only after every table group has been built, in one call,
                        // with the value 1000 passed as its last argument.
                        db.ExecuteSql(dbSet, sqlList, 1000);
                        LogHelper.Trace($"执行字符集修复Sql语句条数:{sqlList.Count}");
                    }
                    else
                    {
                        LogHelper.Trace("未检测到需要修复的字符集字段!");
                    }
                }
                else
                {
                    LogHelper.Trace($"当前数据库类型:{dbSet.DbType},不需要修复字符集");
                }
                // Reaching this point means no exception was thrown, whatever the database type.
                return true;
            }
            catch (Exception ex)
            {
                // An exception from the query or the alters is logged and reported as false;
                // statements that already ran are not rolled back by this method.
                LogHelper.Error("修复数据表字符编码集异常:", ex);
                return false;
            }
        }
        /// <summary>
        /// Saves the specified dict.
        /// </summary>
        /// <param name="dict">The dict.</param>
        /// <returns></returns>
        public int SaveDict(Dictionary<string, object> dict)
        {
            // Serial handling happens only when the caller supplied a serial_number key; otherwise
            // the dictionary is inserted exactly as given.
            if (dict.ContainsKey("serial_number"))
            {
                var serialNumber = dict["serial_number"].ToString();
                // If a stored record already uses the supplied serial, GenSerialNumber supplies a
                // replacement, so the insert does not repeat an existing serial.
                if (this.Get((weight_informationEntity b) => b.serial_number == serialNumber) != null)
                {
                    dict["serial_number"] = GenSerialNumber();
                }
                // year_serial is rebuilt whenever serial_number is present, even when the serial
                // was kept. GenYearSerial with an empty argument reads the day's highest stored
                // value; with the feature off it returns the empty string.
                dict["year_serial"] = GenYearSerial(string.Empty);
            }
            // The dictionary goes to db.Insert together with TableOrView and "serial_number"; its
            // return value is passed back unchanged.
            return db.Insert(dict, TableOrView, "serial_number", false, true);
        }

        /// <summary>
        /// Gets the weighing.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <param name="job">The job.</param>
        /// <returns></returns>
        public DataTable GetWeighing(string carNumber, JobModel job)
        {
            // The job is logged as JSON before any counter changes, so the log shows the plan as
            // it arrived.
            LogHelper.Trace("计划："+Json.ToJson(job));
            // The plan id is bound as @0; the same JobId is bound separately in the counter
            // updates.
            string sql = "select * from " + TableOrView + " where plan_id=@0 ";
            // State "计划入" decrements floorNum and "计划出" decrements throwNum. Any other state only
            // reads the rows and changes no counter.
            if (job.State == "计划入")
            {
                //扣减计划
                if (db.Execute("update vbs_carplanmessage set floorNum = floorNum-1 where planid = @0 and floorNum>0 ", new object[] { job.JobId }) > 0)
                {
                    LogHelper.Trace(carNumber + "计划级别5档数：计划Id：" + job.JobId + "扣减成功");
                }
            }
            else if (job.State == "计划出")
            {

                // The throwNum>0 guard stops the counter at zero. With throwNum 1, one call takes
                // it to 0; the next update matches no row, so the success message is not logged.
                if (db.Execute("update vbs_carplanmessage set throwNum = throwNum-1 where planid = @0 and throwNum>0 ", new object[] { job.JobId }) > 0)
                {       //扣减计划
                    LogHelper.Trace(carNumber + "计划级别5档数：计划Id：" + job.JobId + "扣减成功");
                }
                // Only the out-state query is sorted, oldest gross weighing first. Rows for the in
                // state come back in whatever order the database returns.
                sql += " order by gross_weight_time asc ";
            }

            // Rows are returned whether or not a counter changed, so the result does not show
            // whether a decrement happened.
            return db.GetDataTable(sql, new object[] { job.JobId });
        }

        /// <summary>
        /// Generates the serial number.
        /// </summary>
        /// <returns></returns>
        public string GenSerialNumber()
        {
            string result = string.Empty;
            //检测当前要生成的序列号是否存在，存在就顺序加1
            string checkSql = $"select top 1 serial_number from weight_information where serial_number like '{DateTime.Now.ToString("yyMMdd")}{opt.LaneNum}%'  order by serial_number desc";
            string existSerial = db.ExecuteScalar<string>(checkSql);
            // With no serial yet for this day and lane, the counter starts at 10001.
            if (existSerial.IsEmpty())
            {
                result = DateTime.Now.ToString("yyMMdd") + opt.LaneNum + "10001";
            }
            else
            {
                // The last five characters are the counter, incremented and zero-padded to five
                // digits: a highest serial ending in 10023 gives one ending in 10024. A
                // non-numeric tail makes Convert.ToInt32 throw. From 99999 the next counter prints
                // as 100000, one digit longer.
                result = DateTime.Now.ToString("yyMMdd") + opt.LaneNum + (Convert.ToInt32(existSerial.Substring(existSerial.Length - 5, 5)) + 1).ToString("00000");
            }
            return result;
        }

        /// <summary>
        /// 生成年度循环序列号
        /// </summary>
        /// <param name="serial">The serial.</param>
        /// <returns></returns>
        public string GenYearSerial(string serial = "")
        {
            // With opt.YearSerialEnabled off, the argument comes back unchanged, so SaveDict
            // stores an empty year_serial.
            if (opt.YearSerialEnabled)
            {
                var date = DateTime.Now;
                var lastSerial = string.Empty;
                // An empty argument means the previous value is read from TableName as the day's
                // highest year_serial; a non-empty argument is used as that previous value
                // instead.
                if (string.IsNullOrEmpty(serial))
                {
                    //取当天最大年度序号
                    var sql = string.Format(@"select top 1 year_serial from {0}
                        where year_serial like '{1:yy}{1:MMdd}%'
                        order by year_serial desc", TableName, date);
                    // The LIKE prefix is built from the current date's yy and MMdd parts,
                    // formatted into the SQL text.
                    lastSerial = db.ExecuteScalar<string>(sql);
                }
                else
                {
                    lastSerial = serial;
                }

                var intSerial = 0;
                // Only a previous value of at least 13 characters is parsed. A null, shorter or
                // non-numeric value leaves the counter at 0, so the new counter is 1.
                if (lastSerial?.Length >= 13)
                {
                    // The text from index 8 onward is parsed. For a 14-character value whose last
                    // six characters are 000041, the next counter is 42.
                    int.TryParse(lastSerial.Substring(8), out intSerial);
                }
                intSerial += 1;
                // PadLeft pads but never cuts: 42 becomes 000042, while a seven-digit counter
                // keeps all seven digits.
                var resultSerial = intSerial.ToString().PadLeft(6, '0');
                //返回新生成年度序号
                serial = $"{date}-{resultSerial}";
                // The returned value is the current DateTime in its default string form, a hyphen,
                // and the padded counter.
                LogHelper.Trace("当前生成 Year_Serial:" + serial);
            }

            return serial;
        }

        /// <summary>
        /// <para>mq接口：根据序列号获取当前对象</para>
        /// <para>get mq/weight_information/GetModel?serialNumber=120421190001</para>
        /// <para>params: serialNumber:序列号</para>
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        [HslMqttApi(HttpMethod = "POST")]
        public ResultModel GetModel(string serialNumber)
        {
            // A null or empty serial returns the error result before any lookup runs.
            if (string.IsNullOrEmpty(serialNumber))
            {
                return this.Error("车牌号不能为空！", null);
            }

            // Whatever Get returns, including nothing found, is wrapped in Success, so callers
            // must check the payload rather than the result type.
            var result = this.Get(b => b.serial_number == serialNumber);
            return this.Success("数据已返回", result);
        }

        /// <summary>
        /// Gets the weight list.
        /// </summary>
        /// <param name="reqJson"></param>
        /// <returns></returns>
        [TextApi("GetWeightList", "")]
        public ResultModel GetWeightList(string reqJson)
        {
            //默认值
            Pagination pagination = new Pagination();

            // The filters default to empty strings, which the checks below treat as not given.
            string stationId = string.Empty;
            string startTime = string.Empty;
            string endTime = string.Empty;
            string sord = string.Empty;

            try
            {
                // JSON that deserializes to null keeps every default. A parse exception is
                // returned as an error that echoes the input and the exception message.
                QueryWeightPageInfo queryWeightPageInfo = reqJson.DeserializeObject<QueryWeightPageInfo>();
                if (queryWeightPageInfo != null)
                {
                    // The request's pagination object replaces the default one, along with its
                    // sidx, rows and page values.
                    pagination = queryWeightPageInfo.pagination;
                    stationId = queryWeightPageInfo.stationId;
                    startTime = queryWeightPageInfo.startTime;
                    endTime = queryWeightPageInfo.endTime;
                    // An empty sord in the request keeps the empty default, which becomes "desc"
                    // further down.
                    if (!string.IsNullOrEmpty(queryWeightPageInfo.sord))
                    {
                        sord = queryWeightPageInfo.sord;
                    }
                }
            }
            catch (Exception ex)
            {
                return this.Error("传入JSON语句有误，请联系管理员！传入:" + reqJson + "  异常信息：" + ex.Message, null);
            }

            var query = new List<Where>();

            //开始时间必须与结束时间同时判空
            if (!string.IsNullOrEmpty(startTime) && !MatchTime(startTime))
            {
                // When given, each time must match MatchTime's yyyy-MM-dd HH:mm:ss pattern; an
                // empty value skips its check.
                return Error("入场开始时间格式不正确", null);

            }

            if (!string.IsNullOrEmpty(endTime) && !MatchTime(endTime))
            {
                return Error("入场结束时间格式不正确", null);
            }

            // The gross_weight_time filter is added only when both ends are present. A single end
            // is validated but never applied.
            if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
            {
                // Math.Abs makes the order of the two times irrelevant. A gap of exactly 31 days
                // passes; 31.5 days is rejected.
                var midDay = Math.Abs((startTime.ToDateTime() - endTime.ToDateTime()).TotalDays);
                if (midDay > 31)
                {
                    return Error("入场开始时间与结束时间的间隔不允许超过31天", null);
                }
                // The 拼接表达式 operator receives both times joined by "','". Start A and end B give
                // the value A','B for the condition builder to splice into its expression.
                query.Add(new Where()
                {
                    Logic = LogicEnum.And,
                    Field = "gross_weight_time",
                    Operator = OperatorEnum.拼接表达式,
                    Value = startTime + "','" + endTime
                });
            }
            //地磅站点
            if (!string.IsNullOrEmpty(stationId))
            {
                // stationId is matched exactly; the ?? fallback cannot apply, because this branch
                // already excludes null and empty.
                query.Add(new Where()
                {
                    Logic = LogicEnum.And,
                    Field = "stationid",
                    Operator = OperatorEnum.Equal,
                    Value = stationId ?? ""
                });
            }
            // The Where list travels to GetPageList only inside pagination.queryJson, so every
            // filter must be added before this serialization.
            pagination.queryJson = Json.ToJson(query);
            // Compared case-insensitively, only asc or desc pass, so "ASC" is accepted and stored
            // as given.
            sord = string.IsNullOrEmpty(sord) ? "desc" : sord;
            if (!string.Equals(sord, "asc", StringComparison.OrdinalIgnoreCase) && !string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase))
            {
                return Error("排序方式不正确", null);
            }
            //排序方向
            pagination.sord = sord;
            //排序列
            pagination.sidx = string.IsNullOrEmpty(pagination.sidx) ? "serial_number" : pagination.sidx;
            // sidx defaults to serial_number and must name a property or field of
            // weight_informationEntity, checked by IsSortField, before it reaches GetPageList.
            if (!IsSortField(pagination.sidx))
            {
                return Error("排序列不正确", null);
            }
            //获取行数
            pagination.rows = pagination.rows <= 0 ? 10000 : pagination.rows;
            //获取页号
            pagination.page = pagination.page <= 0 ? 1 : pagination.page;

            // Rows default to 10000 and page to 1 when zero or negative, so a request without
            // paging returns up to 10000 rows of the first page.
            var data = GetPageList(pagination);

            return Success("数据已返回", data);

        }

        /// <summary>
        /// Matches the time.
        /// </summary>
        /// <param name="matchString">The match string.</param>
        /// <returns></returns>
        private bool MatchTime(string matchString)
        {
            // Years 1900–9999, months 01–12, days 01–31 and a 24-hour clock, separated by exactly
            // one whitespace character. Days are not checked against the month's length, so day 31
            // of any month matches.
            return Regex.IsMatch(matchString, @"^(?:(?:19|[2-9]\d)\d\d)\-(?:(?:0[1-9])|(?:1[0-2]))\-(?:(?:0[1-9])|(?:[1-2][0-9])|(?:3[01]))\s([01][0-9]|2[0-3]):[0-5][0-9]:[0-5][0-9]$");
        }

        /// <summary>
        /// Compares the name case-insensitively with every public property and public field of
        /// weight_informationEntity, so "SERIAL_NUMBER" passes as serial_number.
        /// </summary>
        private static bool IsSortField(string name)
        {
            var type = typeof(weight_informationEntity);
            return type.GetProperties().Any(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                || type.GetFields().Any(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// <para>mq接口：根据车牌号获取当前对象</para>
        /// <para>get mq/weight_information/GetCarNum?carNumber=...&number=10</para>
        /// <para>params: carNumber:车牌号</para>
        /// <para>params: number:返回数量</para>
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        [HslMqttApi(HttpMethod = "POST")]
        public ResultModel GetCarNum(string carNumber, int rows = 10)
        {
            // Only null or empty is rejected; a whitespace plate goes on to the query.
            if (string.IsNullOrEmpty(carNumber))
            {
                return this.Error("车牌号不能为空！", null);
            }

            var query = new List<Where>();
            // The plate is the only filter, matched exactly.
            query.Add(new Where()
            {
                Logic = LogicEnum.And,
                Field = "car_number",
                Operator = OperatorEnum.Equal,
                Value = carNumber ?? ""
            });

            Pagination pagination = new Pagination();

            pagination.queryJson = Json.ToJson(query);

            //获取或设置排序方式 asc  desc
            pagination.sord = "desc";
            //排序列
            pagination.sidx = "serial_number";
            //获取行数
            pagination.rows = rows == 0 ? 10 : rows;

            //获取页号
            pagination.page = 1;

            // Only rows == 0 falls back to 10. Any other value, negative included, reaches
            // GetPageList unchanged, always for page 1 sorted by serial_number descending.
            var data = GetPageList(pagination);
            return Success("数据已返回", data);
        }

        /// <summary>
        /// <para>mq接口：根据序列号获取图片</para>
        /// <para>get mq/weight_information/GetPicture?serialNumber=220421080507</para>
        /// <para>params: serialNumber:序列号</para>
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        [HslMqttApi(HttpMethod = "POST")]
        public ResultModel GetPicture(string serialNumber)
        {
            // The paths come from PictureManager for the serial under opt.PicturePath.
            var serialPath = PictureManager.GetPicturesBySerialNumber(serialNumber, opt.PicturePath);

            List<string> images = new List<string>();

            // Each path goes through KDImage.DecodeToBase64, and the resulting strings keep the
            // order of the paths.
            foreach (var item in serialPath)
            {
                images.Add(KDImage.DecodeToBase64(item));
            }

            // An empty path list gives an empty image list, still wrapped in Success.
            return Success("数据已返回", images);
        }

        /// <summary>
        /// <para>mq接口：根据序列号获取视频</para>
        /// <para>get mq/weight_information/GetVideo?serialNumber=220421080507</para>
        /// <para>params: serialNumber:序列号</para>
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        [HslMqttApi(HttpMethod = "POST")]
        public ResultModel GetVideo(string serialNumber)
        {
            var serialPath = VideoManager.GetVideoBySerialNumber(serialNumber);
            // Only the first video path is converted, even when several exist.
            if (serialPath.Length > 0)
            {
                return Success("数据已返回", KDImage.DecodeToBase64(serialPath[0]));
            }
            else
            {
                // With no path, the empty array itself is the payload, so the data is an array
                // here but a single string in the other branch.
                return Success("数据已返回", serialPath);
            }

        }


        [HslMqttApi(HttpMethod = "GET")]
        public ResultModel Test()
        {
            // Returns a ResultModel with only Message set; no table is read.
            var result = new ResultModel();
            result.Message = "hello world";
            return result;
        }


        /// <summary>
        /// Updates the weighing.
        /// </summary>
        /// <param name="planId">The plan identifier.</param>
        /// <returns></returns>
        public int UpdateWeighing(string planId)
        {
            // Marks every vbs_carplanmessage row with this planId as used (isused=1); GetUsed and
            // IsExistedByCarSerial read that column back.
            return db.Execute("update vbs_carplanmessage set isused=1 where planId=@0", new object[]
            {
                planId
            });
        }

        /// <summary>
        /// 废弃计划单中未过磅的记录
        /// </summary>
        /// <param name="sn">The sn.</param>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        public int ObsoleteUndone(string sn, string user)
        {
            // The timestamp is formatted into the SQL text, while the serial and the user are
            // bound as @0 and @1.
            string currTimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Every row of the car that owns serial sn moves to data_status '2', except rows in
            // data_status '1'. memo19 gets the time, '删除:', the user and ';' appended, so an
            // existing memo19 of X becomes X followed by time删除:user;. The sn row itself is
            // included unless it is in status '1'.
            string sql = $@"update weight_information set data_status='2' ,memo19 = CONCAT(memo19,'{currTimeStr}','删除:',@1,';') where car_number in  
             ( select car_number from weight_information where serial_number=@0 )
             and data_status !='1'";
            return db.Execute(sql, new object[] { sn, user });
        }

        /// <summary>
        /// <para>mq接口：根据车牌号和序列号获取装货数据</para>
        /// <para>get mq/weight_information/GetLoadingData?serialNumber=2211181000010005&carNumber=...</para>
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        [HslMqttApi(HttpMethod = "POST")]
        public ResultModel GetLoadingData(string serialNumber, string carNumber)
        {
            var weightData = new weight_informationEntity();

            var data = new LoadingDataModel();
            // Both the serial and the plate are required; either one empty returns an error before
            // the lookup.
            if (string.IsNullOrEmpty(serialNumber) || string.IsNullOrEmpty(carNumber))
            {
                return this.Error("序列号、车牌号等不能为空", null);
            }

            // The plate and the serial must match the same row, so a serial that belongs to
            // another plate counts as not found.
            weightData = this.Get(ww => ww.car_number == carNumber && ww.serial_number == serialNumber);

            if (weightData == null)
            {
                return this.Error("该车辆无此状态的过磅单！", null);
            }

            // Weights and the status are copied as stored; only the two times are converted, with
            // ToDateTime.
            data.grossWeight = weightData.gross_weight;
            data.netWeight = weightData.net_weight;
            data.tareWeight = weightData.tare_weight;
            data.grossWeightTime = weightData.gross_weight_time.ToDateTime();
            data.tareWeightTime = weightData.tare_weight_time.ToDateTime();
            data.status = weightData.data_status;
            return Success("获取车辆装货数据成功", data);
        }


        /// <summary>
        /// <para>获取从startTime到EndTime时间段内的过磅数据列表</para>
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<weight_informationEntity> GetWeighingList(string startTime, string endTime)
        {
            // BETWEEN includes both ends, and the strings are bound as given, so their format must
            // match how gross_weight_time compares.
            return db.Fetch<weight_informationEntity>("select * from weight_information where gross_weight_time between @0 and @1", new object[] { startTime, endTime });
        }

        /// <summary>
        /// Gets the upload list.
        /// </summary>
        /// <returns></returns>
        public List<weight_informationEntity> GetUploadList()
        {
            // Selects the rows whose uploadKdState is 0 under the {IsNull} condition;
            // ResetErrorKdUploadState puts failed rows back to 0, so they appear here again.
            return db.Fetch<weight_informationEntity>($"select * from weight_information where {IsNull} and uploadKdState=0 ");
        }

        /// <summary>
        /// Gets the overload data.
        /// </summary>
        /// <returns></returns>
        public DataTable GetOverloadData()
        {
            // Selects the rows with a non-zero neterror for opt.stationid; UpdateIsUploadFlag sets
            // neterror to 1, which brings a row into this set.
            var sql = $"select * from weighing_information where {IsNull} and neterror!=0 and stationid=@0";
            return db.GetDataTable(sql, new object[] { opt.stationid });
        }

        /// <summary>
        /// Gets the model by car number.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public string GetModelByCarNumber(string carNumber)
        {
            // Returns car_serial of the row GetFistModelByCarNumber finds, or an empty string when
            // none is found.
            var entity = GetFistModelByCarNumber(carNumber);
            if (entity != null)
            {
                return entity.car_serial;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the first model by car number.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public weight_informationEntity GetFistModelByCarNumber(string carNumber)
        {
            // IsExistTopClause, TOP5, SortClause and LIMIT5 are spliced around the select so one
            // string serves each dialect. FirstOrDefault keeps only the first row in SortClause
            // descending order.
            return this.db.FirstOrDefault<weight_informationEntity>($"{IsExistTopClause} select {TOP5} * from weighing_information where car_number=@0 {SortClause} desc {LIMIT5}", new object[]{
                carNumber                
            });
        }



        /// <summary>
        /// Gets the used.
        /// </summary>
        /// <param name="planId">The plan identifier.</param>
        /// <returns></returns>
        public int GetUsed(string planId)
        {
            // Returns the plan row's isused value; UpdateWeighing sets it to 1.
            return this.db.ExecuteScalar<int>("select isused from vbs_carplanmessage where planId=@0", new object[]
            {
                planId
            });
        }

        /// <summary>
        /// Gets the undone by plan identifier.
        /// </summary>
        /// <param name="planId">The plan identifier.</param>
        /// <returns></returns>
        public weight_informationEntity GetUndoneByPlanId(string planId)
        {
            // The plan id is compared with car_serial, and only rows still in data_status "0"
            // qualify.
            return this.Get((weight_informationEntity t) => t.car_serial == planId && t.data_status == "0");
        }

        /// <summary>
        /// Determines whether [is existed by car serial] [the specified car serial].
        /// </summary>
        /// <param name="car_serial">The car serial.</param>
        /// <returns>
        ///   <c>true</c> if [is existed by car serial] [the specified car serial]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsExistedByCarSerial(string car_serial)
        {
            // Same query as GetUsed; an isused value above zero reports true.
            if (this.db.ExecuteScalar<int>("select isused from vbs_carplanmessage where planId=@0", new object[]
            {
                car_serial
            }) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Updates the weight expire time by SN.
        /// </summary>
        /// <param name="weight_expire_time">The weight expire time.</param>
        /// <param name="serial_number">The serial number.</param>
        /// <returns></returns>
        public int Update_WeightExpireTime_BySN(string weight_expire_time, string serial_number)
        {
            // The expire time is bound as the given string; the value db.Execute returns is passed
            // back.
            return this.db.Execute("UPDATE weight_information SET weight_expire_time=@0 WHERE serial_number=@1", new object[]
            {
                weight_expire_time,
                serial_number
            });
        }

        /// <summary>
        /// 获取兄弟对象实体
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public weight_informationEntity GetWeightInformationBySerialNumber(string sn)
        {
            weight_informationEntity result = null;
            // A null, empty or whitespace serial returns null without querying.
            if (!string.IsNullOrWhiteSpace(sn))
            {
                // Among rows sharing the serial, the one with the highest id is returned.
                result = this.db.FirstOrDefault<weight_informationEntity>($"{IsExistTopClause} select {TOP1} * from weight_information where serial_number=@0 order by id desc {LIMIT1}", new object[] {
                    sn
                });
            }
            return result;
        }

        /// <summary>
        /// 获取指定日期的数据库中的最大批次号
        /// </summary>
        /// <param name="comparision_date"></param>
        /// <returns></returns>
        public string GetMaxLotNoByDate(string comparision_date)
        {
            // Loads every weight_information row, then filters in memory. It keeps rows whose
            // memo19 begins with the eight-character comparision_date and returns the largest
            // memo19 by string order. For equal-length values ending 0003 and 0012, the result is
            // the one ending 0012. With no match, Max over strings returns null.
            return this.db.Query<weight_informationEntity>(";select * from weight_information", new object[0]).Where(b => !string.IsNullOrEmpty(b.memo19) && b.memo19.Substring(0, 8) == comparision_date).Select(b => b.memo19).Max<string>();
        }
        /// <summary>
        /// 获取最新的一个不合理数
        /// </summary>
        /// <param name="consigner">发货单位</param>
        /// <param name="lot_no_date_part">批次号日期段</param>
        /// <returns></returns>
        public string GetTop1_LotNo_ByConsignerAndLotNoDatePart(string consigner, string lot_no_date_part)
        {
            //默认返回空字符串
            string result = string.Empty;

            // SQL Server takes the IsExistTopClause fragment and other types take TOP1; the chosen
            // fragment goes right after select.
            string topSql = IsExistTopClause;
            if (DatabaseHelper.DbType == DatabaseType.SqlServer)
            {
                topSql = IsExistTopClause;
            }
            else
            {
                topSql = TOP1;
            }

            //构造Sql语句
            string sql = $"select {topSql} memo19 from weight_information where memo19 LIKE @0 and variety like @1";

            // The SQL text is logged before it runs, so the chosen dialect fragment is visible in
            // the log.
            LogHelper.Customize($"批次号脚本： {sql}");
            //批号
            result = this.db.ExecuteScalar<string>(sql, new object[] { lot_no_date_part + "%", consigner.Trim() });
            // The LIKE parameters are lot_no_date_part plus '%' and the trimmed consigner, and the
            // consigner is compared with the variety column. The first value returned comes back,
            // and null becomes an empty string. A null consigner would throw at Trim, so callers
            // must pass a string.
            if (result != null)
            {
                return result;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 当天是否还未生成批次号
        /// </summary>
        /// <param name="lot_no_date_part"></param>
        /// <returns></returns>
        public bool CurrentDayIsFirstLotNo(string lot_no_date_part)
        {
            string topSql = IsExistTopClause;
            if (DatabaseHelper.DbType == DatabaseType.SqlServer)
            {
                topSql = IsExistTopClause;
            }
            else
            {
                topSql = TOP1;
            }

            //构造Sql语句
            string sql = $"select COUNT(1) from weight_information where memo19 LIKE @0";
            // Counts the rows whose memo19 begins with lot_no_date_part. The method returns true
            // only when none exist, so no lot number with that prefix has been stored yet.
            var cnt = this.db.ExecuteScalar<int>(sql, new object[] { lot_no_date_part + "%" });

            //批号
            if (cnt > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <param name="planId"></param>
        /// <returns></returns>
        public weight_informationEntity GetLastWeight(string planId)
        {
            // Takes the highest-id row in data_status '1' for the plan's car_serial. Only the
            // listed columns are selected, so the other properties of the returned entity keep
            // their defaults.
            return this.db.FirstOrDefault<weight_informationEntity>($"{IsExistTopClause} select {TOP1} id,serial_number,bruttotare_count,net_weight,tare_weight,data_status from weighing_information WITH(NOLOCK) where car_serial=@0 and data_status='1' order by id desc {LIMIT1}", new object[]{
                planId
            });
        }

        /// <summary>
        /// <para>更新车牌,提货单号实体信息:根据序列号修改 serial_number,carNumber,carPlanNumber</para>
        /// </summary>
        /// <param name="planModel"></param>
        public void UpdateCarPlanByMqtt(ModifyCarPlanModel planModel)
        {
            // The record is found by serial_number, and the serial itself is never changed.
            var model = this.Get(w => w.serial_number == planModel.serial_number);

            if (model != null)
            {
                // Only consigner, consignee, car_number and memo1–memo6 are copied. Every other
                // column keeps the value loaded above when Save writes the model back by id.
                model.consigner = planModel.consigner;
                model.consignee = planModel.consignee;
                model.car_number = planModel.carNumber;
                model.memo1 = planModel.memo1;
                model.memo2 = planModel.memo2;
                model.memo3 = planModel.memo3;
                model.memo4 = planModel.memo4;
                model.memo5 = planModel.memo5;
                model.memo6 = planModel.memo6;

                var val = Save(model, model.id);
                // A Save result above zero is logged as success. The method returns nothing, so
                // callers learn the outcome only from the log.
                if (val > 0)
                {
                    LogHelper.Debug("通过mqtt修改车辆信息表中记录，序列号{0}", planModel.serial_number);
                }
                else
                {
                    LogHelper.Debug("通过mqtt修改车辆信息表中记录失败，序列号{0}", planModel.serial_number);
                }
            }
            else
            {
                // Logs that no record exists for the serial.
                LogHelper.Debug("根据序列号{0}，未查询到当前记录");
            }
        }

        /// <summary>
        /// 合单保存
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SaveSplitBill(List<GoodsModel> list)
        {
            int result = 0;
            // Each column is joined with commas in list order. Goods A and B give a variety of
            // "nameA,nameB" and a memo18 of "snA,snB"; the other fields follow the same pattern.
            string varieties = string.Join(",", list.Select(s => s.name));
            string specifications = string.Join(",", list.Select(s => s.spec));
            string cardIds = string.Join(",", list.Select(s => s.cardId));
            string netWeight = string.Join(",", list.Select(s => s.netWeight));
            string sns = string.Join(",", list.Select(s => s.sn));
            string memo19 = string.Join(",", list.Select(s => s.memo19));
            // First throws on an empty list, so callers must pass at least one item. The first
            // item's sn selects the record that receives all merged values.
            var model = list.First();
            if (model != null)
            {
                // No record for that sn leaves result at 0 and writes nothing.
                var info = this.Get(w => w.serial_number == model.sn);
                if (info != null)
                {
                    info.variety = varieties;
                    info.specification = specifications;
                    info.memo11 = cardIds;
                    info.memo14 = netWeight;
                    // memo16 takes the fixed text 合单; memo11 takes the joined card ids, the column
                    // GetIncompletedOrderByCardId compares card ids with.
                    info.memo16 = "合单";
                    info.memo17 = memo19;
                    info.memo18 = sns;
                    // Resetting uploadZcState and reupload to 0 returns the record to the
                    // uploadzcState=0 pool that GetZcUploadSerialNumbers and GetZcList select
                    // from.
                    info.uploadZcState = 0;
                    info.reupload = 0;
                    result = this.Save(info, info.id);
                }
            }
            // 0 when the first item or its record is missing; otherwise the value Save returned.
            return result;
        }

        /// <summary>
        /// Same lookup as GetWeighInfoBySerial: the record whose serial_number matches exactly.
        /// </summary>
        public weight_informationEntity GetModelByNo(string serial_number)
        {
            weight_informationEntity result = null;
            result = this.Get((weight_informationEntity b) => b.serial_number == serial_number);
            return result;
        }
        /// <summary>
        /// Identical to GetModelByNo; both hand the same predicate to Get.
        /// </summary>
        public weight_informationEntity GetWeighInfoBySerial(string serial_number)
        {
            weight_informationEntity result = null;
            result = this.Get((weight_informationEntity b) => b.serial_number == serial_number);
            return result;
        }


        /// <summary>
        /// Gets the weigh information by serial.
        /// </summary>
        /// <param name="serial_number">The serial number.</param>
        /// <returns></returns>
        public DataTable GetWeightInfo(string serial_number)
        {
            // Returns every matching weighing_information row as a DataTable, unlike the entity
            // lookups on weight_information.
            return this.db.GetDataTable("select * from weighing_information where serial_number=@0", new object[]
            {
                serial_number
            });
        }

        /// <summary>
        /// Gets the first weighing.
        /// </summary>
        /// <returns></returns>
        public string GetFirstWeighing()
        {
            string sql = "select {1} rowid from weighing_information where(data_status=0 and data_source=0){2}";
            // On SQL Server, rows with data_status 0 and data_source 0 are numbered by id, and the
            // first row's number is returned.
            if (this.dbSet.DbType == DatabaseType.SqlServer)
            {
                sql = "select top 1 row_number() over(order by id asc) rowid from weighing_information where(data_status=0 and data_source=0)";
            }
            return this.db.FirstOrDefault<string>(sql, new object[0]);
        }

        /// <summary>
        /// Gets the undone number.
        /// </summary>
        /// <param name="strWhere">The string where.</param>
        /// <returns></returns>
        public int GetUndoneNum(string strWhere)
        {
            // strWhere follows "where 1=1" verbatim, so it must begin with a connector, for
            // example " and data_status=0". An empty string counts every row.
            string sql = "select count(1) from weighing_information where 1=1 " + strWhere;
            return this.db.ExecuteScalar<int>(sql, new object[0]);
        }

        /// <summary>
        /// Existses the incompleted order.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public bool ExistsIncompletedOrder(string carNumber)
        {
            // An empty plate counts as having no open record.
            if (carNumber.IsEmpty())
            {
                return false;
            }
            //如果设置了车辆在场超时为正整数，那么判断该车是否超时了，如果超时了则认为该车辆数据已经无效
            if (opt.IsWeightLongTime && opt.WeightLongTime > 0)
            {
                // With opt.IsWeightLongTime on and WeightLongTime positive, only open records
                // weighed within that many hours count. WeightLongTime 12 gives a cutoff of now
                // minus 12 hours, sent as yyyy-MM-dd HH:mm:ss.
                return this.db.Exists<weight_informationEntity>("select * from weighing_information where car_number=@0 and data_status=@1 and gross_weight_time>=@2", new object[]
                    {
                        carNumber,
                        "0",
                        DateTime.Now.AddHours(-opt.WeightLongTime).ToString("yyyy-MM-dd HH:mm:ss")
                    });
            }
            // Without the age rule, any data_status "0" record for the plate counts, however old.
            return this.db.Exists<weight_informationEntity>("select * from weighing_information where car_number=@0 and data_status=@1", new object[]
            {
                carNumber,
                "0"
            });
        }
        /// <summary>
        /// 取得未完成的记录
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public weight_informationEntity GetIncompletedOrderByCarNumber(string carNumber)
        {
            weight_informationEntity model = null;
            // A null or whitespace plate returns null without querying.
            if (!string.IsNullOrWhiteSpace(carNumber))
            {
                if (opt.IsWeightLongTime && opt.WeightLongTime > 0)
                {
                    // Applies the same age rule as ExistsIncompletedOrder, and the newest open
                    // record by serial_number wins.
                    model = this.db.FirstOrDefault<weight_informationEntity>("select top 1 * from weighing_information where car_number=@0 and data_status=@1 and gross_weight_time>=@2 order by serial_number desc", new object[]
                    {
                        carNumber,
                        "0",
                        DateTime.Now.AddHours(-opt.WeightLongTime).ToString("yyyy-MM-dd HH:mm:ss")
                    });
                }
                else
                {
                    // Without the age rule, the dialect fragments limit the result to one row,
                    // highest serial first.
                    model = this.db.FirstOrDefault<weight_informationEntity>($"{IsExistTopClause} select {TOP1} * from weighing_information where car_number=@0 and data_status=@1 order by serial_number desc {LIMIT1}", new object[]
                    {
                        carNumber,
                        "0"
                    });
                }
            }
            return model;
        }

        /// <summary>
        /// 根据卡号取得未完成的记录
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public weight_informationEntity GetIncompletedOrderByCardId(string cardId)
        {
            weight_informationEntity model = null;
            string sql = null;
            // A blank card id skips the query, so the log below shows a null record and a null
            // SQL.
            if (!string.IsNullOrWhiteSpace(cardId))
            {
                if (opt.IsWeightLongTime && opt.WeightLongTime > 0)
                {
                    sql = $";select {TOP1} * from weighing_information where (memo11=@0 or memo11 like '%@0')  and data_status=@1 and gross_weight_time>=@2 order by serial_number desc ";

                    model = this.db.FirstOrDefault<weight_informationEntity>(sql, new object[]
                    {
                        cardId,
                        "0",
                        DateTime.Now.AddHours(-opt.WeightLongTime).ToString("yyyy-MM-dd HH:mm:ss")
                    });

                }
                else
                {
                    sql = $";select {TOP1} * from weighing_information where (memo11=@0 or memo11 like '%@0') and data_status=@1 order by serial_number desc ";
                    model = this.db.FirstOrDefault<weight_informationEntity>(sql, new object[]
                    {
                        cardId,
                        "0"
                    });
                }
            }

            // Logs the card id, the found record serialized (or nothing), and the SQL of whichever
            // branch ran.
            LogHelper.Trace($"根据卡号{cardId}查询记录:{(model!=null?model.SerializeObject():null)},{sql}");
            return model;
        }

        /// <summary>
        /// 根据品名和时间获取车牌号
        /// </summary>
        /// <param name="goodsName">品名</param>
        /// <param name="weighingTime">前一天凌晨0点之后</param>
        /// <returns></returns>
        public string GetPreCarNumber(string goodsName, DateTime weighingTime)
        {
            var result = "";
            var model = this.db.FirstOrDefault<weight_informationEntity>("select [first_weigh_id] from weighing_information where variety = @0 and gross_weigh_time < @1 order by id desc limit 1", new object[]
            {
                goodsName,
                weighingTime
            });
            // No matching row gives an empty string; otherwise the returned entity's car_number is
            // used.
            if (model != null)
            {
                result = model.car_number;
            }

            return result;
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <param name="weightTime">The weigh time.</param>
        /// <returns></returns>
        public string GetSerialNumber(string carNumber, DateTime weightTime)
        {
            var result = "";
            var model = this.db.FirstOrDefault<weight_informationEntity>("select [first_weigh_id] from weighing_information where car_number = @0 and gross_weigh_time < @1 order by id desc limit 1", new object[]
            {
                carNumber,
                weightTime
            });
            // No matching row gives an empty string; otherwise the returned entity's serial_number
            // is used.
            if (model != null)
            {
                result = model.serial_number;
            }

            return result;
        }


        /// <summary>
        /// Looks in weighingguard_info for the newest row whose deviceNo equals carNumber, which
        /// has an inTime but no outTime and entered within the last seconds seconds. The default
        /// 1800 means half an hour. The extra ss column holds the elapsed seconds.
        /// </summary>
        public DataTable GetEntranceGuard(string carNumber, int seconds = 1800)
        {
            DataTable data = new DataTable();
            // Only MySQL, Oracle and SQL Server have a query; any other type returns the empty
            // DataTable created above.
            if (dbSet.DbType == DatabaseType.MySql)
            {
                // MySQL measures the gap from inTime to the local clock's current time, which is
                // formatted into the SQL, using TIMESTAMPDIFF in seconds; the row must be younger
                // than seconds.
                data = this.db.GetDataTable("select *,TIMESTAMPDIFF(SECOND,inTime,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ss from weighingguard_info where deviceNo={0} and inTime is not null and outTime is null and TIMESTAMPDIFF(SECOND,inTime,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') < {1} order by id desc limit 1", carNumber, seconds);
            }
            else if (dbSet.DbType == DatabaseType.Oracle)
            {
                data = this.db.GetDataTable("SELECT t.*, (sysdate-intime)*60*60 ss FROM weighingguard_info t WHERE deviceNo={0} and inTime is not null and outTime is null and ROWNUM =1 order by id desc & (sysdate-intime)*60*60 < {1}", carNumber, seconds);
            }
            else if (dbSet.DbType == DatabaseType.SqlServer)
            {

                // The SQL Server variant uses DATEDIFF in seconds with an inclusive <= limit and
                // top 1 ordered by id descending.
                data = this.db.GetDataTable("SELECT top 1 *,DATEDIFF(S, InTime, {0}) as ss FROM [weighingguard_info] where deviceNo={0} and inTime is not null and outTime is null and DATEDIFF(S, InTime, {0}) <= {1} order by id desc", carNumber, seconds);
            }
            return data;
        }


        /// <summary>
        /// Updates the interof weighing.
        /// </summary>
        /// <param name="serialNo">The serial no.</param>
        /// <param name="inTime">The in time.</param>
        /// <param name="outTime">The out time.</param>
        /// <param name="efSerialNo">The ef serial no.</param>
        /// <returns></returns>
        public bool UpdateInTimeToWeighing(string serialNo, string inTime, string outTime, string efSerialNo)
        {

            var sql = "update weight_information set in_time=@0,out_time=@1,entrance_guard_serial=@2 where serial_number=@3";

            // True when at least one row with that serial was updated; both times are bound as the
            // given strings.
            return this.db.Execute(sql, new object[] { inTime, outTime, efSerialNo, serialNo }) > 0;
        }
        /// <summary>
        /// Updates the information of the weight.
        /// </summary>
        /// <param name="model">The model.</param>
        public void UpdateWeightInfo(weight_informationEntity model)
        {
            // Writes the columns that GetColumns reports for the model into weight_information,
            // keyed by serial_number.
            db.Update("weight_information", "serial_number", model, this.db.GetColumns(model));
        }
        /// <summary>
        /// Updates the ZC from failed.
        /// </summary>
        public void UpdateWeightZcStatusFromFailed()
        {
            // uploadzcState 2 or 3 returns to 0 unless neterror is set; a null neterror counts as
            // 0 through isnull.
            this.db.Execute("update weight_information set uploadzcState=0 where uploadzcState in(2,3) and isnull(neterror,0)=0", new object[0]);
        }
        /// <summary>
        /// Updates the status of the weight.
        /// </summary>
        /// <param name="serial_number">The serial number.</param>
        /// <param name="status">The status.</param>
        public void UpdateWeightStatus(string serial_number, string status)
        {
            // data_status is bound as the given string; the other queries here compare it with 0,
            // 1 and 2.
            this.db.Execute("update weight_information set data_status=@0 where serial_number=@1", new object[]
            {
                status,
                serial_number
            });
        }
        /// <summary>
        /// 设置 ValraTra 磅单上传状态 (uploadmtstate, the column UploadValraTra selects by).
        /// </summary>
        public int UpdateValraTraStatus(string serial_number, int status)
        {
            // Writes the given state into uploadmtstate and returns the value db.Execute produces.
            return this.db.Execute("update weight_information set uploadmtstate=@0 where serial_number=@1", new object[] { status, serial_number });
        }

        /// <summary>
        /// Updates the ZC status.
        /// </summary>
        /// <param name="serial_number">The serial number.</param>
        /// <param name="status">The status.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <returns></returns>
        public int UpdateZCStatus(string serial_number, int status, string timestamp = "")
        {
            return this.db.Execute("update weight_information set uploadzcState=@0,zc_upload_time=@1,update_time=@3 where serial_number=@2", new object[]
            {
                status,
                serial_number,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                timestamp
            });
        }

        /// <summary>
        /// 设置质控上传甬
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="state"></param>
        /// <param name="remarks"></param>
        /// <returns></returns>
        public int SetZcUploadState(string sn, int state, string remarks = "")
        {
            // An empty remarks leaves the remarks column untouched; otherwise remarks is
            // overwritten in the same statement.
            if (string.IsNullOrEmpty(remarks))
            {
                var sql = $"update {this.TableName} set uploadzcState=@0 where serial_number=@1";
                return this.db.Execute(sql, new object[] { state, sn });
            }
            else
            {
                var sql = $"update {this.TableName} set uploadzcState=@0, remarks=@1 where serial_number=@2";
                return this.db.Execute(sql, new object[] { state, remarks, sn });
            }
        }

        /// <summary>
        /// A three-argument call binds to the overload above, because C# prefers the candidate that
        /// needs no default argument. This one is reached only with four arguments or a named
        /// zcField. zcField is spliced in as a column name, such as zcpicState.
        /// </summary>
        public int SetZcUploadState(string sn, int state, string zcField, string remarks = "")
        {
            if (string.IsNullOrEmpty(remarks))
            {
                var sql = $"update {this.TableName} set {zcField}=@0 where serial_number=@1";
                return this.db.Execute(sql, new object[] { state, sn });
            }
            else
            {
                var sql = $"update {this.TableName} set {zcField}=@0, remarks=@1 where serial_number=@2";
                return this.db.Execute(sql, new object[] { state, remarks, sn });
            }
        }

        /// <summary>
        /// Sets the ZC upload state and time.
        /// </summary>
        /// <param name="sn">The sn.</param>
        /// <param name="state">The state.</param>
        /// <param name="updateTime">The update time.</param>
        /// <returns></returns>
        public int SetZcUploadStateAndTime(string sn, int state, string updateTime = null)
        {
            string zc_setting = string.Empty;
            string is_update_time = string.Empty;
            // Only state 1 also stamps zc_upload_time, using the server's getdate(); other states
            // leave that column as it is.
            if (state == 1)
            {
                zc_setting = ", zc_upload_time=getdate() ";
            }
            // update_time is written only when updateTime is not blank.
            if (!string.IsNullOrWhiteSpace(updateTime))
            {
                is_update_time = ", update_time=@update_time ";
            }
            // Parameters are named after entity properties and filled from the model below. State
            // 1 with no updateTime gives "set uploadzcState=@uploadzcState ,
            // zc_upload_time=getdate() where serial_number=@serial_number".
            var sql = $"update {this.TableName} set uploadzcState=@uploadzcState {zc_setting} {is_update_time} where serial_number=@serial_number";

            // The entity only carries parameter values; properties the SQL does not name are not
            // written.
            weight_informationEntity model = new weight_informationEntity
            {
                serial_number = sn,
                uploadZcState = state,
                zc_upload_time = DateTime.Now,
                update_time = updateTime
            };
            return this.db.ExecuteBySql(sql, model);
        }
        /// <summary>
        /// Updates the field.
        /// </summary>
        /// <param name="sn">The sn.</param>
        /// <param name="field">The field.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public int UpdateField(string sn, string field, object value)
        {
            int result = -1;
            // A blank sn or field returns -1 without running SQL, which callers can tell apart
            // from 0 rows updated.
            if (!string.IsNullOrWhiteSpace(sn) && !string.IsNullOrWhiteSpace(field))
            {
                // field is placed into the SQL as the column name; only value and sn are bound, as
                // @0 and @1.
                string sql = string.Concat(new string[]
                {
                    "update ",
                    this.TableName,
                    " set ",
                    field,
                    "=@0 where serial_number=@1"
                });
                result = this.db.Execute(sql, new object[]
                {
                    value,
                    sn
                });
            }
            return result;
        }
        /// <summary>
        /// 更新新增补数据是否已上传，记录过磅单上一个版本是否已上传,与这个版本是否已经发生了变更
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public int UpdateIsUploadFlag(string serialNumber)
        {
            int result = 0;
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                // Sets neterror to 1. That keeps the row out of GetOrderUploadSerialNumbers,
                // ResetErrorKdUploadState and ResetErrorZcUploadState, which require neterror 0,
                // and brings it into GetOverloadData. A blank serial returns 0.
                result = this.db.Execute("update weight_information set neterror=1 where serial_number=@0", new object[]
                {
                    serialNumber
                });
            }
            return result;
        }

        /// <summary>
        /// Updates the ZC picture status.
        /// </summary>
        /// <param name="serial_number">The serial number.</param>
        /// <param name="status">The status.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <returns></returns>
        public int UpdateZCPictureStatus(string serial_number, int status, string timestamp = "")
        {
            return this.db.Execute("update weight_information set zcpicState=@0,zcpic_upload_time=@1,update_time=@3 where serial_number=@2", new object[]
            {
                status,
                serial_number,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                timestamp
            });
        }
        /// <summary>
        /// Updates the ZC video status.
        /// </summary>
        /// <param name="serial_number">The serial number.</param>
        /// <param name="status">The status.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <returns></returns>
        public int UpdateZCVideoStatus(string serial_number, int status, string timestamp = "")
        {
            return this.db.Execute("update weight_information set zcvideoState=@0,zcvideo_upload_time=@1,update_time=@3 where serial_number=@2", new object[]
            {
                status,
                serial_number,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                timestamp
            });
        }
        /// <summary>
        /// Updates the status.
        /// </summary>
        /// <param name="serial_number">The serial number.</param>
        /// <param name="status">The status.</param>
        /// <param name="remark">The remark.</param>
        public void UpdateStatus(string serial_number, int status, string remark)
        {
            // The array maps in order to @0 status, @1 serial and @2 remark, so the remark
            // replaces remarks and the status goes into uploadKdState.
            this.db.Execute("update weight_information set uploadKdState=@0,remarks=@2 where serial_number=@1", new object[]
            {
                status,
                serial_number,
                remark
            });
        }

        /// <summary>
        /// Gets the weigh information by car no.
        /// </summary>
        /// <param name="car_number">The car number.</param>
        /// <param name="poundType">称重类型</param>
        /// <returns></returns>
        public weight_informationEntity GetWeightInfoByCarNo(string car_number, PoundTypes poundType = PoundTypes.不限)
        {
            // A null or whitespace plate returns null without querying.
            if (string.IsNullOrWhiteSpace(car_number))
            {
                return null;
            }
            weight_informationEntity model = null;
            var weighSql = $"{IsExistTopClause} select {TOP1} * from weighing_information where car_number=@0 ";
            var top2 = string.Empty;
            // SQL Server has no date limit. Other types keep only gross weighings since today's
            // midnight and append LIMIT1 at the very end.
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                weighSql = $"{IsExistTopClause} select {TOP1} * from weighing_information where car_number=@0";
            }
            else
            {
                top2 = $"and gross_weight_time >= (SELECT CONCAT(date_format(now(),'%Y-%m-%d'),' 00:00:00')) {LIMIT1}";
            }

            // The pound type filter is added only for a specific type; PoundTypes.不限 means any
            // type.
            if (poundType != PoundTypes.不限)
            {
                weighSql += string.Format(" and pound_type ={0} ", poundType);
            }
            // The data_status condition goes in before top2, because top2 ends with the LIMIT
            // fragment, which has to stay last.
            weighSql += " and data_status='0'";
            weighSql += top2;
            model = this.db.FirstOrDefault<weight_informationEntity>(weighSql, new object[] { car_number });
            // An open record whose serial already appears in weighguard_car_info is treated as not
            // found, and null is returned.
            if (model != null && this.db.Exists<weight_informationEntity>("select * from weighguard_car_info where serial_number=@0", new object[]
            {
                model.serial_number
            }))
            {
                return null;
            }
            return model;
        }

        /// <summary>
        /// Gets the last completed weight information.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public weight_informationEntity GetLastCompletedWeightInfo(string carNumber)
        {
            weight_informationEntity model = null;
            if (string.IsNullOrWhiteSpace(carNumber))
            {
                return model;
            }
            var top1 = TOP1;
            var top2 = string.Empty;

            // SQL Server uses a literal top 1. Other types place TOP1 after select and add
            // today's-midnight condition plus LIMIT1 at the end.
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                top1 = "top 1";
            }
            else
            {
                top2 = $"and gross_weight_time >= (SELECT CONCAT(date_format(now(),'%Y-%m-%d'),' 00:00:00')) {LIMIT1}";
            }
            // Asks for the plate's data_status '0' rows, the same state GetWeightInfoByCarNo
            // reads, but without that method's weighguard check or pound type filter.
            var weighGuardSql =
                $"select {top1} * from weighing_information where car_number=@0 and data_status='0'";
            weighGuardSql += top2;

            model = this.db.FirstOrDefault<weight_informationEntity>(weighGuardSql, new object[]
            {
                carNumber
            });
            return model;
        }
        /// <summary>
        /// 获取当日当前车辆的历史车辆类型
        /// </summary>
        /// <returns></returns>
        public string GetHistoryCarType(string carNumber)
        {
            // Returns memo11 of the first row for the plate under {IsNull}, or an empty string
            // when none exists; SaveSplitBill also writes card ids into memo11.
            weight_informationEntity weightInfo = this.db.FirstOrDefault<weight_informationEntity>($"select * from weight_information where {IsNull} and car_number=@0", new object[] { carNumber });
            if (weightInfo != null)
            {
                return weightInfo.memo11;
            }
            return string.Empty;
        }
        /// <summary>
        /// Gets the history tare weight.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public float GetHistoryTareWeight(string carNumber)
        {

            // An empty plate returns 0 without querying.
            if (carNumber.IsEmpty())
            {
                return 0f;
            }
            float result;
            try
            {
                // The query counts the plate's data_status 1 rows, so the result is that count as
                // a float: three completed weighings give 3.
                string sql = "select count(*) from weighing_information where car_number=@0 and data_status=1";
                float obj = this.db.ExecuteScalar<float>(sql, new object[] { carNumber });
                float num = 0f;
                // The scalar is turned into text and parsed back; a failed parse leaves 0.
                float.TryParse(obj.ToString(), out num);
                result = num;
            }
            catch (Exception ex)
            {
                // Query failures are logged and give 0, the same result as an empty plate.
                LogHelper.Error("GetHistoryTareWeight Excepton", ex);
                result = 0f;
            }
            return result;
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public long GetCount(string time, string type)
        {
            Sql sql;
            // type chooses the base query, and time then appends a window. Each appended fragment
            // begins with "and", following "where 1=1" or the condition before it.
            switch (type)
            {
                case "WeightWeek":
                    sql = new Sql("select count(*) from weighing_information where 1=1 ", new object[0]);
                    break;
                case "WeightMonth":
                    sql = new Sql("select count(*) from weighing_information where 1=1 ", new object[0]);
                    break;
                case "WeightHalfMonth":
                    // Counts rows from days 1–15 of a month and halves the count, rounding up: 7
                    // rows give ceil(3.5)=4.
                    sql = new Sql("select ceil(count(*)*1.0/2) from weighing_information where 1=1 ", new object[0]);
                    if (this.dbSet.DbType == DatabaseType.SqlServer)
                    {
                        sql.Append("and datepart(day,gross_weight_time)<=15", new object[0]);
                    }
                    else if (this.dbSet.DbType == DatabaseType.MySql || this.dbSet.DbType == DatabaseType.Oracle)
                    {
                        sql.Append("and extract(day from to_date(gross_weight_time,'YYYY-mm-dd hh24:mi:ss'))<=15", new object[0]);
                    }
                    break;
                // Any other type is used as a data_status value, and rows are limited to those
                // whose day of month equals today's.
                default:
                    if (this.dbSet.DbType == DatabaseType.MySql || this.dbSet.DbType == DatabaseType.Oracle)
                    {
                        sql = new Sql("select count(*) from weighing_information where data_status=@0 and to_char(to_date(gross_weight_time,'yyyy-mm-dd hh24:mi:ss'),'dd')", new object[] { type });
                    }
                    else
                    {
                        sql = new Sql("select count(*) from weighing_information where data_status=@0 and day(gross_weight_time)", new object[] { type });
                    }
                    // Completes the comparison that the select above leaves open after its day
                    // expression.
                    sql.Append("=day(getdate())", new object[0]);
                    break;
            }

            DateTime now = DateTime.Now;
            // time values other than WeightWeek, WeightMonth and WeightYear append no window.
            switch (time)
            {
                case "WeightWeek":
                    if (this.dbSet.DbType == DatabaseType.MySql)
                    {
                        // 604800 is 7×24×3600 seconds, one week back from now in Unix time.
                        sql.Append("and unix_timestamp(to_date(gross_weight_time,'YYYY-mm-dd hh24:mi:ss')) > unix_timestamp(@0)-604800", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    else if (this.dbSet.DbType == DatabaseType.Oracle)
                    {
                        sql.Append("and to_date(gross_weight_time,'YYYY-mm-dd hh24:mi:ss') > sysdate-7", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    else if (this.dbSet.DbType == DatabaseType.SqlServer)
                    {
                        sql.Append("and DATEDIFF(day, convert(datetime, gross_weight_time), getdate())<=7", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    break;
                case "WeightMonth":
                    // The month windows compare only the month number of the stored time with the
                    // current month.
                    if (this.dbSet.DbType == DatabaseType.MySql)
                    {
                        sql.Append("and month(to_date(gross_weight_time,'YYYY-mm-dd hh24:mi:ss'))=month(sysdate)", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    else if (this.dbSet.DbType == DatabaseType.Oracle)
                    {
                        sql.Append("and to_char(to_date(gross_weight_time,'YYYY-mm-dd hh24:mi:ss'), 'mm') =to_char(sysdate,'mm')", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    else if (this.dbSet.DbType == DatabaseType.SqlServer)
                    {
                        sql.Append("and month(convert(datetime,gross_weight_time))=month(getdate())", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    break;
                // The year windows compare the stored year with the current year; MySQL expresses
                // this as a whole-year TIMESTAMPDIFF of 0.
                case "WeightYear":
                    if (this.dbSet.DbType == DatabaseType.MySql)
                    {
                        sql.Append("and TIMESTAMPDIFF(YEAR,str_to_date(gross_weight_time,'YYYY-mm-dd hh24:mi:ss'),@0)=0", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    else if (this.dbSet.DbType == DatabaseType.Oracle)
                    {
                        sql.Append("and to_char(str_to_date(gross_weight_time,'YYYY-mm-dd hh24:mi:ss'), 'yyyy') =to_char(sysdate,'yyyy')", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    else if (this.dbSet.DbType == DatabaseType.SqlServer)
                    {
                        sql.Append("and YEAR(convert(datetime,gross_weight_time))=YEAR( GETDATE())", new object[] { now.ToString("yyyy-MM-dd HH:mm:ss") });
                    }
                    break;
            }
            return this.db.ExecuteScalar<long>(sql);
        }


        /// <summary>
        /// Gets the record count.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="strMonth">The string month.</param>
        /// <returns></returns>
        public long GetRecordCount(BackupModel model, string strMonth)
        {
            string tableName = model.TableName;
            string dateField = model.DateField;
            // Table and date column come from model and are spliced into the SQL; only strMonth is
            // bound, and it must be in yyyyMM form.
            Sql sql = new Sql("select count(*) from " + tableName + " where 1=1 ", new object[0]);
            if (this.dbSet.DbType == DatabaseType.SqlServer)
            {
                // SQL Server builds yyyyMM by hand. The year is followed by the month, with '0'
                // prefixed when the month has one digit, so month 3 gives 03 and month 11 stays
                // 11.
                sql.Append("and rtrim(year(convert(datetime," + dateField + "))) + case len(rtrim(month(convert(datetime," + dateField + ")))) when 1 then '0'+rtrim(month(convert(datetime," + dateField + "))) else rtrim(month(convert(datetime," + dateField + "))) end =@0", new object[]
                {
                    strMonth
                });
            }
            else if (this.dbSet.DbType == DatabaseType.Oracle)
            {
                // Oracle and the fallback branch both use date_format with the same yyyyMM
                // comparison.
                sql.Append("and date_format(" + dateField + ",'YYYYMM')=@0", new object[]
                {
                    strMonth
                });
            }
            else
            {
                sql.Append("and date_format(" + dateField + ",'YYYYMM')=@0", new object[]
                {
                    strMonth
                });
            }
            return this.db.ExecuteScalar<long>(sql);
        }

        /// <summary>
        /// Gets the weight summary data.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<WeightSummaryData> GetWeightSummaryData()
        {
            // The default SQL uses '?' placeholders. SQL Server and Oracle switch to @0/@1 and
            // :1/:2, so each dialect binds the same two time strings.
            string weighCntSql = @"select count(1) from weighing_information where data_status = '0' and data_source = '0'  and gross_weight_time>? and gross_weight_time<?";
            string weighGuardSql = @"select count(*) from weighguard_car_info where  gross_weight_time>? and gross_weight_time<?";
            //SQLServer
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                weighCntSql = $@"select count(*) from weighing_information {MiddleIndex} where data_status = '0' and data_source = '0' and  gross_weight_time>@0 and gross_weight_time<@1";
                weighGuardSql = $@"select count(*) from weighguard_car_info where  gross_weight_time>@0 and gross_weight_time<@1";
            }
            //Oracle
            else if (dbSet.DbType == DatabaseType.Oracle)
            {
                weighCntSql = @"select count(1) from weighing_information where data_status = '0' and data_source = '0' and  gross_weight_time>:1 and gross_weight_time<:2";
                weighGuardSql = @"select count(*) from weighguard_car_info where  gross_weight_time>:1 and gross_weight_time<:2";
            }

            // Open weighing rows are counted from yesterday's midnight to today's 23:59:59,
            // because Date.AddDays(1).AddSeconds(-1) is the last second of today; the window spans
            // two days.
            var weighCntDt = db.GetDataTable(weighCntSql, DateTime.Now.Date.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            // Guard rows are counted only from today's midnight to that same last second.
            var weighGuardCntDt = db.GetDataTable(weighGuardSql, DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));

            // The list holds the weighing count rows first and the guard rows after, each
            // converted by ConvertHelper.ToEntity.
            List<WeightSummaryData> dataList = new List<WeightSummaryData>();
            for (int i = 0; i < weighCntDt.Rows.Count; i++)
            {
                var item = ConvertHelper.ToEntity<WeightSummaryData>(weighCntDt.Rows[i]);
                dataList.Add(item);
            }
            for (int i = 0; i < weighGuardCntDt.Rows.Count; i++)
            {
                var item = ConvertHelper.ToEntity<WeightSummaryData>(weighGuardCntDt.Rows[i]);
                dataList.Add(item);
            }
            return dataList;
        }

        /// <summary>
        /// Gets the waiting car list.
        /// </summary>
        /// <param name="goodsName">Name of the goods.</param>
        /// <returns></returns>
        public IEnumerable<string> GetWaitingCarList(string goodsName)
        {
            // Selects only variety for today's open rows of that goods name, so every element
            // equals goodsName; only the number of elements carries information.
            return db.Fetch<weight_informationEntity>($"select variety from weighing_information where variety = @0 and gross_weight_time > @1 and gross_weight_time < @2 and data_status = '0'", goodsName, DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")).Select(w => w.variety).ToList();
        }


        /// <summary>
        /// Gets the upload dictionary.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <returns></returns>
        public Dictionary<string, object> GetUploadDictionary(string serialNumber)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            string weight_information_Sql = ";select * from weight_information where serial_number=@0";
            // Reads the record from weight_information; with no row, it logs and returns an empty
            // dictionary.
            DataTable dt = this.GetDataTable(weight_information_Sql, new object[] { serialNumber });
            if (dt.Rows.Count < 1)
            {
                LogHelper.Error("当前未找到过磅单，不能进行质控上传:" + serialNumber);
                return dictionary;
            }
            DataRow row = dt.Rows[0];
            // Station id and station name come from opt, not from the row.
            dictionary["StationId"] = opt.DordadorStationId;
            dictionary["StationName"] = opt.StationName;
            dictionary["SN"] = row["serial_number"];
            dictionary["CarNumber"] = row["car_number"];
            dictionary["CarPlanNumber"] = row["first_weigh_id"];
            // Only the consigner passes through MultiLanguage translation; the other text columns
            // are copied as stored.
            dictionary["Consigner"] = MultiLanguage.Instance.Trans(row["consigner"]?.ToString());
            dictionary["Consignee"] = row["Consignee"];
            dictionary["Variety"] = row["Variety"];
            dictionary["Specification"] = row["Specification"];
            dictionary["Family"] = row["Family"];
            // The Count column holds the weight unit and is sent as Count as well.
            string weightUnit = row["Count"]?.ToString() ?? "吨";
            dictionary["Count"] = weightUnit;
            float amount = 1f;
            // The unit '千克' multiplies every weight below by 1000; any other unit leaves the
            // factor at 1.
            if (weightUnit.ToLower() == "千克")
            {
                amount = 1000f;
            }
            //毛重
            float weight = 0f;
            // float.TryParse sets weight to 0 on failure, so an unparsable or empty cell sends 0.
            // A gross weight of 12.5 with unit 千克 sends 12500.
            float.TryParse(row["gross_weight"]?.ToString(), out weight);
            dictionary["GrossWeight"] = (weight * amount);
            //皮重
            float.TryParse(row["tare_weight"]?.ToString(), out weight);
            dictionary["TareWeight"] = (weight * amount);
            //净重
            float.TryParse(row["net_weight"]?.ToString(), out weight);
            dictionary["NetWeight"] = (weight * amount);
            //扣杂
            float.TryParse(row["exchange_net_weight"]?.ToString(), out weight);
            // DeductRWeight is read from exchange_net_weight and reuses the same variable, which
            // each TryParse overwrites.
            dictionary["DeductRWeight"] = (weight * amount);

            string exchangeWeight = string.Empty;
            // ExchangeWeight prefers exchange_weight, falls back to net_weight, and is 0 when both
            // are blank.
            if (!string.IsNullOrWhiteSpace(row["exchange_weight"]?.ToString()))
            {
                exchangeWeight = row["exchange_weight"]?.ToString();
            }
            else if (!string.IsNullOrWhiteSpace(row["net_weight"]?.ToString()))
            {
                exchangeWeight = row["net_weight"]?.ToString();
            }
            float.TryParse(exchangeWeight, out weight);
            dictionary["ExchangeWeight"] = (weight * amount);

            dictionary["Operator"] = row["Operator"];
            dictionary["Remarks"] = row["Remarks"];
            dictionary["Price"] = row["Price"];
            dictionary["Surplus"] = row["Surplus"];
            dictionary["SealNumber1"] = row["seal_number1"];
            dictionary["SealNumber2"] = row["seal_number2"];
            dictionary["DriverName"] = row["driver_name"];
            dictionary["ContractNo"] = row["contract_no"];
            dictionary["IcCard"] = row["ic_no"];

            int loadingLadder;
            DateTime time;
            //地磅站皮重时间
            DateTime.TryParse(row["tare_weight_time"].ToString(), out time);
            // A failed parse leaves time at DateTime.MinValue, which is then formatted. Every time
            // field is sent as yyyy-MM-dd HH:mm:ss.
            dictionary["TareWeightTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            //抽查重量日期
            DateTime.TryParse(row["exchange_weight_time"].ToString(), out time);
            dictionary["ExchangeWeightTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            DateTime.TryParse(row["exchange_time"].ToString(), out time);
            dictionary["ExchangeTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            DateTime.TryParse(row["weight_expire_time"].ToString(), out time);
            dictionary["WeightExpireTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            //地磅站毛重时间
            DateTime.TryParse(row["gross_weight_time"].ToString(), out time);
            dictionary["GrossWeightTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            dictionary["DataStatus"] = row["data_status"];
            // WeighTime uses gross_weight_time and falls back to update_time when that value
            // cannot be parsed.
            if (DateTime.TryParse(row["gross_weight_time"].ToString(), out time))
            {
                dictionary["WeighTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                DateTime.TryParse(row["update_time"].ToString(), out time);
                dictionary["WeighTime"] = time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            var pound_type_str = row["pound_type"]?.ToString();
            // Only pound types "1" to "5" are sent; any other value leaves PoundType out of the
            // dictionary.
            switch (pound_type_str)
            {
                case "1":
                    dictionary["PoundType"] = "1";//进厂
                    break;
                case "2":
                    dictionary["PoundType"] = "2";//出厂
                    break;
                case "3":
                    dictionary["PoundType"] = "3";//皮重
                    break;
                case "4":
                    dictionary["PoundType"] = "4";//空称
                    break;
                case "5":
                    dictionary["PoundType"] = "5";//空车退出
                    break;
            }
            // The percent sign is stripped, so "2.5%" is sent as "2.5".
            dictionary["MullageSeek"] = row["mullage_seek"]?.ToString().Replace("%", string.Empty);
            dictionary["PreWeight"] = row["surplus_weight"];
            //重量状态
            bool b;
            dictionary["WeightStatus"] = bool.TryParse(row["logo1"]?.ToString(), out b) ? "true" : "false";
            //图片是否隐藏
            dictionary["IsPicHidden"] = bool.TryParse(row["logo2"]?.ToString(), out b) ? "true" : "false";
            dictionary["Memo1"] = row["memo1"];
            dictionary["Memo2"] = row["memo2"];
            dictionary["Memo3"] = row["memo3"];
            dictionary["Memo4"] = row["memo4"];
            dictionary["Memo5"] = row["memo5"];
            dictionary["Memo6"] = row["memo6"];
            dictionary["Memo11"] = row["memo11"];
            dictionary["Memo12"] = row["memo12"];
            dictionary["Memo13"] = row["memo13"];
            dictionary["Memo14"] = row["memo14"];
            dictionary["Memo15"] = row["memo15"];
            dictionary["Memo16"] = row["memo16"];
            dictionary["Memo17"] = row["memo17"];
            dictionary["Memo18"] = row["memo18"];
            dictionary["Memo19"] = row["memo19"];
            dictionary["Memo20"] = row["memo20"];
            dictionary["CarHistoryType"] = row["car_history_type"];
            dictionary["NetWeightMode"] = row["netweightmode"];
            dictionary["NetError"] = row["neterror"];
            dictionary["PrintCode"] = row["print_code"];
            //装货码
            dictionary["CargoCode"] = row["cargo_code"];
            dictionary["ProvinceId"] = row["provinceid"];
            dictionary["TransCode"] = row["trans_code"];
            int.TryParse(row["loading_ladder"]?.ToString(), out loadingLadder);
            // LoadingLadder is omitted only when the value is 3 and opt.DonotUpdateLoading is set;
            // an unparsable value is sent as 0.
            if (loadingLadder != 3 || !opt.DonotUpdateLoading)
            {
                dictionary["LoadingLadder"] = loadingLadder;
            }
            // AuthenticKey is the result of LicenseManage.GetauthorizeKey passed through
            // LicenseManage.DESEnCode.
            dictionary["AuthenticKey"] = LicenseManage.DESEnCode(LicenseManage.GetauthorizeKey());
            // Iterating over a ToList copy lets the loop overwrite entries without breaking the
            // enumeration; null values become empty strings.
            foreach (var var in dictionary.ToList())
            {
                if (var.Value == null)
                {
                    dictionary[var.Key] = "";
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Gets the ZC upload serial numbers.
        /// </summary>
        /// <param name="cnt">The count.</param>
        /// <param name="completedOnly">if set to <c>true</c> [completed only].</param>
        /// <param name="hasNetWeight">if set to <c>true</c> [has net weight].</param>
        /// <returns>List&lt;System.String&gt;</returns>
        public IEnumerable<string> GetZcUploadSerialNumbers(int cnt = 100, bool completedOnly = false, bool hasNetWeight = false)
        {
            // The conditions are collected, then joined with " and ". With both flags set, the
            // clause reads "{IsNull} and uploadzcState=0 and GROSS_WEIGHT_TIME is not null and
            // TARE_WEIGHT_TIME is not null and net_weight!=0".
            var querys = new List<string>();
            querys.Add($"{IsNull} and uploadzcState=0");
            if (completedOnly)
            {
                querys.Add("GROSS_WEIGHT_TIME is not null and TARE_WEIGHT_TIME is not null");
            }
            if (hasNetWeight)
            {
                querys.Add("net_weight!=0");
            }
            string whereClause = string.Join(" and ", querys);
            // TOP(cnt) and LIMIT(cnt) sit at both ends so that one limits the rows in each
            // dialect; NULLS_LAST follows SortClause.
            var sql = $"select {TOP(cnt)} serial_number from {TableName} where {whereClause} {SortClause} {NULLS_LAST} {LIMIT(cnt)} ";
            return db.Query<string>(sql);
        }

        public List<weight_informationEntity> Get_SN_UploadCount_ByUploadZcState(int cnt = 100)
        {
            // Selects rows still in uploadzcState 2, newest first by SortClause, up to cnt, and
            // logs the SQL before it runs.
            var sql = $"select  {TOP(cnt)} * from {TableName} where {IsNull} and uploadzcState=2 {SortClause} desc {LIMIT(cnt)}";
            LogHelper.Customize("Get_SN_UploadCount_ByUploadZcState脚本：" + sql);
            return db.Fetch<weight_informationEntity>(sql);
        }

        public List<weight_informationEntity> GetDataForEEDS(int cnt = 100, int scaleNumber = 0, string whereSql = "")
        {
            var poundTypeWhere = "1=1";
            // scaleNumber 0 keeps pound types below 5 plus 6 and 7, and scaleNumber 1 keeps 5, 6
            // and 7; any other value keeps every type.
            if (scaleNumber == 0) poundTypeWhere = "(pound_type<5 or pound_type =6 or pound_type = 7 )";
            if (scaleNumber == 1) poundTypeWhere = "pound_type in (5,6,7)";
            // Selects rows whose uploadeedsState is 0 or null. whereSql is appended raw, so it
            // must begin with a connector such as " and ...".
            var sql = $"select  {TOP(cnt)} * from {TableName} where {IsNull}  and   (uploadeedsState=0 or uploadeedsState is null  ) and {IsNull} and {poundTypeWhere} and {IsNull} {whereSql} {SortClause} desc {LIMIT(cnt)}";
            LogHelper.Customize("GetDataForEEDS脚本：" + sql);            
            return db.Fetch<weight_informationEntity>(sql);
        }


        /// <summary>
        /// 获取质控上传的数据，有待弃用
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="completedOnly"></param>
        /// <returns></returns>
        public IEnumerable<string> GetZcUploadHasCarPlan(int cnt = 100, bool completedOnly = false)
        {
            // completedOnly adds the requirement that both gross and tare times exist; the base
            // selection is uploadzcstate 0.
            var whereClause = completedOnly ? "and gross_weight_time is not null and tare_weight_time is not null" : string.Empty;
            string sql = $"select {TOP(cnt)} serial_number from {TableName} where {IsNull} and uploadzcstate=0 {whereClause} {SortClause} {NULLS_LAST} {LIMIT(cnt)}";
            LogHelper.Debug("查询质控上传：" + sql);
            return db.Query<string>(sql);
        }

        /// <summary>
        /// 获取质控上传为2的数据
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="completedOnly"></param>
        /// <returns></returns>
        public IEnumerable<string> GetUploadSerialsByZcState2(int cnt = 100, bool completedOnly = false)
        {
            var whereClause = completedOnly ? "and gross_weight_time is not null and tare_weight_time is not null" : string.Empty;
            // Same shape as GetZcUploadHasCarPlan, but selects the failed state 2 instead of 0.
            string sql = $"select {TOP(cnt)} serial_number from {TableName} where {IsNull} and uploadzcstate=2 {whereClause} {SortClause} {NULLS_LAST} {LIMIT(cnt)}";
            return db.Query<string>(sql);
        }

        /// <summary>
        /// Gets the serial numbers to upload to the platform.
        /// </summary>
        /// <param name="cnt">The count.</param>
        /// <param name="completedOnly">if set to <c>true</c> [completed only].</param>
        /// <returns></returns>
        public IEnumerable<string> GetKdUploadSerialNumbers(int cnt = 100, bool completedOnly = false)
        {
            var whereClause = completedOnly ? "and gross_weight_time is not null and tare_weight_time is not null" : string.Empty;
            // Selects uploadKdState 2 rows, the same state ResetErrorKdUploadState returns to 0
            // when receive is 1.
            string sql = $"select {TOP(cnt)} serial_number from {TableName} where {IsNull} and uploadKdState=2 {whereClause} {SortClause} {NULLS_LAST} {LIMIT(cnt)}";
            return db.Query<string>(sql);
        }

        /// <summary>
        /// Gets the order upload serial numbers.
        /// </summary>
        /// <param name="cnt">The count.</param>
        /// <param name="completedOnly">if set to <c>true</c> [completed only].</param>
        /// <returns></returns>
        public IEnumerable<string> GetOrderUploadSerialNumbers(int cnt = 100, bool completedOnly = false)
        {
            var whereClause = completedOnly ? "and gross_weight_time is not null and tare_weight_time is not null" : string.Empty;
            // The doubled braces survive interpolation as {0} and {1}, which string.Format then
            // fills. Rows need data_source other than 2, neterror 0, and uploadKdState 0 or 2.
            var sql = string.Format($"select serial_number from weight_information where (data_source<>2 and neterror=0) and (uploadKdState=0 or uploadKdState=2) {{0}} {SortClause} desc limit {{1}}", whereClause, cnt);
            // The SQL Server text takes cnt first and the clause second, so cnt 50 gives "select
            // top 50 serial_number ...".
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                sql = string.Format($"select top {{0}} serial_number from weight_information where (data_source<>2 and neterror=0) and (uploadKdState=0 or uploadKdState=2) {{1}} {SortClause} desc", cnt, whereClause);
            }
            return db.Query<string>(sql);
        }

        /// <summary>
        /// Gets the ZC list.
        /// </summary>
        /// <returns></returns>
        public List<weight_informationEntity> GetZcList()
        {
            // The cutoff is 24 hours before now, formatted into the SQL as text.
            string sTime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");

            // Selects data_status 1 rows updated since the cutoff with uploadzcState 0, highest id
            // first, capped by LIMIT100.
            var resultList = db.Fetch<weight_informationEntity>($"select * from weight_information where update_time>'{sTime}' and {IsNull} and data_status=1 and uploadzcState=0 order by id desc {LIMIT100}");

            return resultList;
        }
        /// <summary>
        /// Gets the ZC upload serial upload number.
        /// </summary>
        /// <param name="cnt">The count.</param>
        /// <param name="completedOnly">if set to <c>true</c> [completed only].</param>
        /// <returns></returns>
        public IEnumerable<string> GetZcUploadSerialUploadNumber(int cnt = 100, bool completedOnly = false)
        {
            var whereClause = completedOnly ? "and gross_weight_time is not null and tare_weight_time is not null" : string.Empty;
            // Uses the same brace scheme as GetOrderUploadSerialNumbers and selects rows in
            // uploadKdState 2.
            var sql = string.Format($"select serial_number from weight_information where uploadKdState=2 {{0}} {SortClause} {NULLS_LAST} limit {{1}}", whereClause, cnt);
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                sql = string.Format($@"select top {{0}} serial_number from weight_information where uploadKdState=2 {{1}} {SortClause}", cnt, whereClause);
            }
            return db.Query<string>(sql);
        }

        /// <summary>
        /// Gets the ZC upload picetures.
        /// </summary>
        /// <param name="cnt">The count.</param>
        /// <param name="completedOnly">if set to <c>true</c> [completed only].</param>
        /// <returns></returns>
        public IEnumerable<string> GetZcUploadPicetures(int cnt = 100, bool completedOnly = false)
        {
            var whereClause = completedOnly ? "and gross_weight_time is not null and tare_weight_time is not null" : string.Empty;
            // Only pound types '1', '2' and '3' with zcpicstate 0 qualify; UpdateZCPictureStatus
            // writes that column.
            var sql = string.Format($"select serial_number from weight_information where zcpicstate=0 and (pound_type = '1' or  pound_type = '2' or  pound_type = '3') {{0}} {SortClause} {NULLS_LAST} limit {{1}}", whereClause, cnt);
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                sql = string.Format($@"select TOP {{0}} serial_number from weight_information where zcpicstate=0 and (pound_type = '1' or  pound_type = '2' or  pound_type = '3') {{1}} {SortClause}", cnt, whereClause);
            }
            return db.Query<string>(sql);
        }

        /// <summary>
        /// Gets the ZC upload videos.
        /// </summary>
        /// <param name="cnt">The count.</param>
        /// <param name="completedOnly">if set to <c>true</c> [completed only].</param>
        /// <returns></returns>
        public IEnumerable<string> GetZcUploadVideos(int cnt = 100, bool completedOnly = false)
        {
            var whereClause = completedOnly ? "and gross_weight_time is not null and tare_weight_time is not null" : string.Empty;
            // Same rule as the picture query, but on zcvideoState, which UpdateZCVideoStatus
            // writes.
            var sql = string.Format($"select serial_number from weight_information where zcvideoState=0 and (pound_type = '1' or  pound_type = '2' or  pound_type = '3') {{0}} {SortClause} {NULLS_LAST} limit {{1}}", whereClause, cnt);
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                sql = string.Format($@"select TOP {{0}} serial_number from weight_information where zcvideoState=0 and (pound_type = '1' or  pound_type = '2' or  pound_type = '3') {{1}} {SortClause}", cnt, whereClause);
            }
            return db.Query<string>(sql);
        }

        /// <summary>
        /// Gets the obsolete serial numbers.
        /// </summary>
        /// <param name="cnt">The count.</param>
        /// <returns></returns>
        public IEnumerable<string> GetObsoleteSerialNumbers(int cnt = 100)
        {
            // Selects data_status 2 rows whose ZC state is -2 or 3, or whose Kd state is -1, 2 or
            // 3. ResetZcUploadState produces the -2 state. Ties in SortClause are broken by
            // pound_type ascending.
            var sql = string.Format($"select serial_number from weight_information where (data_status=2 and (uploadzcState in (-2,3) or uploadKdState in (-1,2,3))) {SortClause} desc,pound_type asc limit {{0}}", cnt);
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                sql = string.Format($@"select top {{0}} serial_number from weight_information where (data_status=2 and (uploadzcState in (-2,3) or uploadKdState in (-1,2,3))) {SortClause} desc,pound_type asc", cnt);
            }
            return db.Query<string>(sql);
        }
        /// <summary>
        /// Resets the ZC upload state.
        /// </summary>
        /// <param name="beginTime">The begin time.</param>
        /// <param name="endTime">The end time.</param>
        /// <returns></returns>
        public int ResetZcUploadState(DateTime beginTime, DateTime endTime)
        {
            int result = 0;
            string beginTimeStr = beginTime.ToString("yyyy-MM-dd HH:mm:ss");
            string endTimeStr = endTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Sets uploadzcState to -2 with a fixed remark for serials bounded by two subqueries
            // over rows in the time window with uploadzcState above 0.
            var sql = @"update weight_information set uploadzcState=-2,remarks='Reset Grab Out_Product_Zc State.' 
                where serial_number<=(
                select top 1 serial_number from weight_information where gross_weight_time>=@0 and gross_weight_time<=@1 and uploadzcState>0 order by id asc
                ) and serial_number>=(
                select top 1 serial_number from weight_information where gross_weight_time>=@0 and gross_weight_time<=@1 and uploadzcState>0 order by id desc
                )";
            var param = new
            {
                BeginTimeStr = beginTimeStr,
                EndTimeStr = endTimeStr
            };
            // An exception is logged and 0 is returned, so a failure looks the same as no rows
            // changed.
            try
            {
                result = this.db.ExecuteBySql(sql, param);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Exception in ResetZcUploadState: " + ex.Message);
            }
            return result;
        }

        public int ResetErrorKdUploadState()
        {
            int result = 0;
            try
            {
                // uploadKdState 2 returns to 0 only when receive is 1 and neterror is 0; other
                // failed rows stay at 2.
                result = this.db.Execute("update weight_information set uploadKdState=0,remarks='Reset Grab Error uploadKdState.'where uploadKdState=2 and receive=1 and neterror=0 ", new object[0]);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Exception in ResetErrorKdUploadState: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Resets the error ZC upload state.
        /// </summary>
        /// <returns></returns>
        public int ResetErrorZcUploadState()
        {
            int result = 0;
            try
            {
                // Returns failed (state 2) rows to 0 unless neterror is set;
                // ResetErrorZcUploadState2 does the same without the neterror condition.
                result = this.db.Execute("update weight_information set uploadzcState=0,remarks='Reset Grab Out_Product Error.' where uploadzcState=2 and isnull(neterror,0)=0", new object[0]);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Exception in ResetErrorZcUploadState: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 重置错误的质控上传状态-抛弃对remarks的判断，因为协议端对于错误上传的记录没有反馈remarks字段，这样导致每次检查数据都会检索出最近的1000条数据2021年7月18日
        /// </summary>
        /// <returns></returns>
        public int ResetErrorZcUploadState2()
        {
            int result = 0;
            try
            {
                // Every uploadzcState 2 row of TableName returns to 0, including rows with
                // neterror set.
                var sql = $"update {this.TableName} set uploadzcState=0 where uploadzcState=2";
                result = this.db.Execute(sql, new object[0]);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Exception in ResetErrorZcUploadState1: " + ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Gets the recent car number list.
        /// </summary>
        /// <param name="cntLimit">The count limit.</param>
        /// <returns></returns>
        public IEnumerable<string> GetRecentCarNumberList(int cntLimit = 200)
        {
            string sql;
            // cntLimit becomes LIMIT for MySQL and Oracle, and TOP for SQL Server and every other
            // type.
            switch (dbSet.DbType)
            {
                case DatabaseType.MySql:
                case DatabaseType.Oracle:
                    sql = string.Format("select * from weighing_information where (data_status = 0 or data_status =1) and not recycled order by id desc limit {0} ", cntLimit);
                    break;
                case DatabaseType.SqlServer:
                default:
                    sql = string.Format("select top {0} * from weighing_information where (data_status = 0 or data_status =1) and not recycled order by id desc ", cntLimit);
                    break;
            }

            return this.db.Query<string>(sql, new object[0]);
        }

        /// <summary>
        /// Gets the unchecked serial number list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetUncheckedSerialNumberList()
        {
            IEnumerable<string> resultList = new List<string>();
            // Selects serials of data_status 0 or 1 rows that are not recycled, under the {IsNull}
            // fragment.
            var weightNoClosedSql = $"{IsNull} and (data_status=0 or data_status=1) and not recycled";
            // The cutoff is added whenever IsWeightLongTime is on, without the WeightLongTime > 0
            // check used elsewhere; the DateTime is formatted in the current culture's default
            // form.
            if (opt.IsWeightLongTime)
            {
                weightNoClosedSql += string.Format(" and gross_weight_time>='{0}'", DateTime.Now.AddHours(-opt.WeightLongTime));
            }
            var sql = $"select serial_number from weighing_information where {weightNoClosedSql}";
            // Query failures are logged, and the empty list created above is returned.
            try
            {
                resultList = db.Query<string>(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"异常于GetUncheckedSerialNumberList中:{ex.Message}");
            }
            return resultList;
        }

        public IEnumerable<string> GetLoadingSerials()
        {
            IEnumerable<string> resultList = new List<string>();
            // Selects rows with loading_ladder 0, the value UpdateLoadingStatus changes, with the
            // same optional age cutoff.
            var weightNoClosedSql = $"{IsNull} and not recycled and loading_ladder=0 ";
            if (opt.IsWeightLongTime)
            {
                weightNoClosedSql += string.Format(" and gross_weight_time>='{0}'", DateTime.Now.AddHours(-opt.WeightLongTime));
            }
            string sql = $"{IsExistTopClause} select serial_number from weighing_information where {weightNoClosedSql} ";
            try
            {
                resultList = db.Query<string>(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"异常于GetUncheckedSerialNumberList中:{ex.Message}");
            }
            return resultList;
        }

        /// <summary>
        /// Updates the status of the account.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        public int UpdateCheckStatus(string serialNumber, int status)
        {
            // status is an int formatted into the SQL; only the serial is bound.
            var sql = $"update {TableName} set data_checked={status} where serial_number=@0";
            return this.Execute(sql, new object[] { serialNumber });
        }

        /// <summary>
        /// 修改装车状态
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int UpdateLoadingStatus(string serialNumber, int status)
        {
            // loading_ladder feeds GetLoadingSerials, which reads 0, and GetUploadDictionary,
            // which omits the value 3 when opt.DonotUpdateLoading is set.
            var sql = $"update {TableName} set loading_ladder={status} where serial_number=@0";
            return this.Execute(sql, new object[] { serialNumber });
        }


        /// <summary>
        /// Updates the data status.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public int UpdateDataStatus(string id)
        {
            string str = string.Empty;
            if (opt.PoundType == "leader")
            {
                str = ",account_read_over='1' ";
            }
            else if (opt.PoundType == "slave")
            {
                str = ",account_reverse='2' ";
            }
            // Marks the record data_status '1' and clears EepCardId; the id argument is a serial
            // number, bound as @0.
            return this.db.Execute(@"
update weight_information set data_status='1',EepCardId='' where serial_number=@0 
", new object[]
            {
                id,
                str
            });
        }

        /// <summary>
        /// Gets the maximum serial.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="param">The parameter.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="numLen">The number length.</param>
        /// <returns></returns>
        public int GetMaxSerial(string field, string param, int startIndex, int numLen)
        {
            // 0 comes back when nothing is found, when the text is not numeric, or when the query
            // throws; a throw is logged with param and numLen.
            int result = 0;
            try
            {
                var sql = $";select {SUBSTRING}({IsNull}{field},{startIndex},{numLen}) from {TableName} where {field} like '%@0%' order by id desc ";
                string sn = this.db.ExecuteScalar<string>(sql, new object[] { param});
                if (sn != null)
                {
                    int.TryParse(sn, out result);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(string.Format("获取车号F最大序号异常param:{0},numLen:{1}, {2}", param, numLen, ex.Message));
            }
            return result;
        }


        /// <summary>
        /// Increases the print times.
        /// </summary>
        /// <param name="sn">The sn.</param>
        /// <returns></returns>
        public int IncreasePrintTimes(string sn)
        {
            int result = 0;
            // A blank serial returns 0 without running SQL.
            if (!string.IsNullOrWhiteSpace(sn))
            {
                string sql = null;
                try
                {
                    sql = $"update {TableName} set print_times={IsNull}print_times+1 where serial_number=@0";

                    result = this.Execute(sql, new object[] { sn });
                }
                catch (Exception ex)
                {
                    // Failures log the serial, the SQL and the message, and return 0.
                    LogHelper.Error("IncreasePrintTimes Exception:" + sn + "," + sql + "," + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the undone weigh by plate.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public weight_informationEntity GetUndoneWeighByPlate(string carNumber)
        {
            List<string> querys = new List<string>();
            querys.Add("data_status=0");
            querys.Add("data_source != 2");
            // Rows must be open and not from data_source 2. With the age rule on,
            // gross_weight_time must be within WeightLongTime hours, so 8 gives now minus 8 hours.
            if (opt.IsWeightLongTime && opt.WeightLongTime > 0)
            {
                string gross_weight_time = DateTime.Now.AddHours(-opt.WeightLongTime).ToString("yyyy-MM-dd HH:mm:ss");
                querys.Add("gross_weight_time>='" + gross_weight_time + "'");
            }
            // Gives "data_status=0 and data_source != 2" plus the time condition when it was
            // added.
            string where_str = string.Join(" and ", querys);
            
            var sql = $";select {TOP1} * from weighing_information where car_number=@0 and {where_str} order by id desc ";

            // The newest row by id wins.
            return this.db.FirstOrDefault<weight_informationEntity>(sql, new object[] { carNumber });
        }

        /// <summary>
        /// Gets the last completed weigh by plate.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <returns></returns>
        public weight_informationEntity GetLastCompletedWeighByPlate(string carNumber)
        {
            // Only completed rows with a positive net weight count, so zero-net completions are
            // skipped; the highest serial wins.
            var sql = $";select {TOP1} * from weighing_information where car_number=@0 and data_status=1 and net_weight>0 order by serial_number desc  ";

            return this.db.FirstOrDefault<weight_informationEntity>(sql, new object[]
            {
                carNumber
            });
        }

        /// <summary>
        /// The latest completed weighing of any car (GetLastCompletedWeighByPlate without the plate).
        /// </summary>
        public weight_informationEntity GetLastCompleted()
        {
            // Same rule as GetLastCompletedWeighByPlate, applied across every plate in TableName.
            var sql = $";select {TOP1} * from {TableName} where data_status=1 and net_weight>0 order by serial_number desc {LIMIT1}";

            return this.db.FirstOrDefault<weight_informationEntity>(sql);
        }

        /// <summary>
        /// Obsoletes the dup undone record.
        /// </summary>
        /// <param name="carNumber">The car number.</param>
        /// <param name="latestSn">The latest sn.</param>
        /// <param name="reason">The reason.</param>
        /// <returns></returns>
        public int ObsoleteDupUndoneRecord(string carNumber, string latestSn, string reason)
        {
            int result = 0;
            if (!string.IsNullOrWhiteSpace(carNumber))
            {
                // Both the plate and the latest serial are required; otherwise 0 is returned and
                // nothing changes.
                if (!string.IsNullOrWhiteSpace(latestSn))
                {
                    // Every other data_status 0 or 1 row of the plate moves to 2, with both upload
                    // states reset to 0 and remarks set to reason; the latestSn row itself is
                    // kept.
                    string sql = $"update {TableName} set data_status=2,uploadKdState=0,uploadzcState=0,remarks=@0 where car_number=@1 and serial_number!=@2 and data_status in (0,1) ";

                    weight_informationEntity model = new weight_informationEntity
                    {
                        car_number = carNumber,
                        serial_number = latestSn,
                        uploadKdState = 0,
                        uploadZcState = 0,
                        remarks = reason
                    };
                    result = this.db.ExecuteBySql(sql, model);
                }
            }
            return result;
        }

        /// <summary>
        /// Increases the upload count.
        /// </summary>
        /// <param name="sn">The sn.</param>
        /// <returns></returns>
        public int IncreaseUploadCount(string sn)
        {
            // Appends ';' to remarks and adds one to uploadCount in the same statement, so remarks
            // grows by one character per upload attempt.
            string sql = $"update {TableName} set remarks={IsNull}remarks+';',uploadCount={IsNull} uploadCount+1 where serial_number=@0";
            return this.Execute(sql, new object[]
            {
                sn
            });
        }

        /// <summary>
        /// Column names of weight_information under the names the platform uploads use
        /// (Pribera/UpLoadJyptData); each is the column its upload field is read from.
        /// </summary>
        public static class Field
        {
            /// <summary>
            /// These are const strings, so their values are copied into calling code at compile
            /// time; changing a column name here requires rebuilding the callers.
            /// </summary>
            public const string Weighnum = "serial_number";
            public const string Truckno = "car_number";
            public const string weight_type = "pound_type";
            public const string Suppliername = "consigner";
            public const string goodsname = "variety";
            public const string Gunmodel = "specification";
            public const string firstweight = "gross_weight";
            public const string secondweight = "tare_weight";
            public const string Netweight = "net_weight";
            public const string weight_price = "price";
            public const string amount = "money";
            public const string temperature = "coefficient";
            public const string Carriage = "capacity";
            public const string charges2 = "weighing_charges";
            public const string Recordingoperator = "gross_weighman";
            public const string weightman = "tare_weighman";
            public const string Firstoperator = "gross_weight_time";
            public const string FirstDate = "tare_weight_time";
            public const string FirstTime = "first_weighing_time";
            public const string Overdate = "second_weighing_time";
            public const string endtime = "weighing_time";
            public const string weight_update = "update_time";
            public const string Secondoperator = "update_user";
            public const string jian_qiao_ping_tai_ji_si = "times_of_prints";
            public const string oneweighttype = "weighing_mode";
        }
    }
}
