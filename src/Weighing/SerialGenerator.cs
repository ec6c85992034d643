/*
 * Builds custom serial numbers from a format with bracketed keywords, using one shared instance
 * that callers set up first. The format, match expression, digit count, field name, pound-type
 * map, lane number, completed flag and the ISerialQuery must all be set before use. Setting
 * SerialFormat or SerialMatchExp rewrites known keywords through FormatToExp. GenSerialNumber
 * first checks the configuration, then requires IsOnCompleted to equal the record's IsCompleted.
 * It then refreshes the lane and date values and fills each bracketed word from the record fields,
 * the pound-type map or the built-in map. Finally it asks the database for the highest existing
 * sequence and puts max+1 in place of the N keyword. It returns null when any step fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// 流水号生成器
    /// </summary>
    public partial class SerialGenerator
    {
        /// <summary>
        /// 流水号生成器单例对象
        /// </summary>
        public static readonly SerialGenerator Instance = new SerialGenerator();

        /// <summary>
        /// Only Instance and GetTestGenerator create objects, so production callers share one set
        /// of settings.
        /// </summary>
        private SerialGenerator()
        {
        }

        /// <summary>
        /// 系统内置的关键词与值的字典
        /// </summary>
        private readonly Dictionary<SerialKeyWord, string> innerKeyWordMap = new Dictionary<SerialKeyWord, string>();

        /// <summary>
        /// 确定流水号使用的数据库字段
        /// </summary>
        private string serialField = "cust_serial";
        /// <summary>
        /// 确定流水号使用的数据库字段
        /// </summary>
        public string SerialField
        {
            get { return serialField; }
            set { serialField = value; }
        }

        /// <summary>
        /// 完成状态下生成流水号的格式
        /// </summary>
        private string format;
        /// <summary>
        /// 完成状态下生成流水号的格式
        /// </summary>
        public string SerialFormat
        {
            get { return format; }
            set {
                // The converted string is stored, so the getter returns the rewritten form and not
                // the text that was assigned.
                format =  FormatToExp(value);
            }
        }

        /// <summary>
        /// 用于匹配数据表的字段的表达式(非完成状态下和完成状态下字段格式可能会有差异)
        /// </summary>
        private string matchEx;
        /// <summary>
        /// 用于匹配数据表的字段的表达式
        /// </summary>
        public string SerialMatchExp {
            get { return matchEx; }
            set
            {
                matchEx = FormatToExp(value);
                // The match expression turns the Number keyword into a wildcard, so the database
                // query finds serials with any sequence value.
                matchEx = matchEx?.Replace(string.Format(StrWithKeyWordFormat, SerialKeyWord.Number), WildcardChar);
                //兼容多个N(将*N换为*)
                while (matchEx?.Contains(MutipleWildcardChar)??false)
                {
                    // The loop runs until no MutipleWildcardChar remains, collapsing runs left by
                    // several N keywords into one wildcard.
                    matchEx = matchEx?.Replace(MutipleWildcardChar,WildcardChar);
                }
            }
        }

        /// <summary>
        /// 流水号累加部分的位数
        /// </summary>
        private int serialDigits = 5;
        /// <summary>
        /// 流水号累加部分的位数
        /// </summary>
        public int SerialDigits
        {
            get { return serialDigits; }
            set {
                // Zero or negative values are ignored and the previous width stays (5 by default).
                if (value > 0)
                {
                    serialDigits = value;
                }
            }
        }

        /// <summary>
        /// 称重类型对象的字典表(把称重类型标准化的值作为关键字)
        /// </summary>
        private readonly Dictionary<string, string> poundTypeDic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 称重类型对象的字典表(把称重类型标准化的值作为关键字)
        /// </summary>
        public Dictionary<string, string> PoundTypeDic
        {
            get { return poundTypeDic; }
            set {
                // Assigning merges entries into the existing case-insensitive dictionary. A null
                // or empty value changes nothing, equal keys are overwritten, and no entries are
                // removed.
                if (value?.Count > 0)
                {
                    foreach (KeyValuePair<string,string> pair in value)
                    {
                        poundTypeDic[pair.Key] = pair.Value;
                    }
                }
            }
        }

        /// <summary>
        /// 已完成=正在采集完成状态的称重数据
        /// </summary>
        private bool isOnCompleted;
        /// <summary>
        /// 已完成=正在采集完成状态的称重数据(由外部根据配置调用匹配实现类设置)
        /// </summary>
        public bool IsOnCompleted
        {
            get { return isOnCompleted; }
            set { isOnCompleted = value; }
        }

        /// <summary>
        /// 车道号
        /// </summary>
        private string laneNum;

        public string LaneNum
        {
            get { return laneNum; }
            set { laneNum = value; }
        }


        /// <summary>
        /// 数据库查询接口
        /// </summary>
        private ISerialQuery serialQuery;
        /// <summary>
        /// 数据库查询接口
        /// </summary>
        public ISerialQuery SerialQueryBll
        {
            get { return serialQuery; }
            set { serialQuery = value; }
        }


        /// <summary>
        /// 生成一个当前配置下的流水号(既有标准格式生成方式,也有自定义格式生成方式)
        /// </summary>
        /// <param name="param">参数,用于生成编号的各种参数</param>
        public string GenSerialNumber(SerialParam param)
        {
            string ret = null;
            string format = SerialFormat;   //返回的流水号(原始格式)
            string matchExp = SerialMatchExp;   //流水号匹配表达式
            // When no match expression is set, one is derived from the format by swapping the
            // Number keyword for a wildcard, without collapsing repeats.
            if (string.IsNullOrWhiteSpace(matchExp))
            {
                matchExp = format?.Replace(string.Format(StrWithKeyWordFormat, SerialKeyWord.Number), WildcardChar);
            }
            bool sucess = false;
            DateTime dtmNow = DateTime.Now;
            try
            {
                //判断是否满足条件
                if (!preCheck())
                {
                    LogHelper.Debug("本次生成流水号失败:前置检查没有通过");
                    // Returns null without the failure trace written at the end.
                    return ret;
                }
                //状态匹配
                if (this.IsOnCompleted == param.IsCompleted)
                {
                    IntialMap();    //初始化内置关键字对应的值
                    string[] allWords = format.ExtractPairSignWords('[', ']');
                    bool flag = false;
                    foreach (string word in allWords)
                    {
                        string value = string.Empty;//关键词对应的值
                        bool validValue = false;    //有无查找到有效的值
                        // The parse result is not checked; a word that fails to parse gets the
                        // enum's zero value for key.
                        Enum.TryParse(word, true, out SerialKeyWord key);   //自己预定义的关键字
                        switch (key)
                        {
                            case SerialKeyWord.Undefine:
                                //用户自己定义的表达式,此时应该是数据表的字段名称
                                object val = null;
                                // A null FieldDic or a missing field is logged, and the bracketed
                                // word stays in the output.
                                if (param.FieldDic?.TryGetValue(word, out val) ?? false)
                                {
                                    value = val?.ToString() ?? string.Empty;
                                    validValue = true;
                                }
                                else
                                {
                                    LogHelper.Error("SerialGenerator无法找到有效的格式真实值:" + word);
                                }
                                break;
                            case SerialKeyWord.Number:
                                //关键字N就是流水号,不需要查询真实值
                                value = string.Format(StrWithKeyWordFormat, key);
                                flag = true;
                                break;
                            case SerialKeyWord.PoundTypeCode:
                                //称重类型编码
                                if (this.PoundTypeDic.TryGetValue(param.PoundType, out value))
                                {
                                    validValue = true;
                                }
                                else
                                {
                                    LogHelper.Error($"SerialGenerator无法找到有效的格式真实值:{key}");
                                }
                                break;
                            case SerialKeyWord.StdSerial:
                                //标准流水号不适合用于自定义流水号格式中,这里段替换方式比较特殊,为了与标准流水号匹配
                                string stdval = param.StdSerial;
                                // Cuts a fixed NumWidth tail off the standard serial and then
                                // takes the last SerialDigits characters, re-padded to that width.
                                // Example: with 5 and 5, SOLMEREN00012 becomes SOLMEREN plus 00012.
                                string v_prefix = stdval.Substring(0, stdval.Length - NumWidth);   //截取前缀部分,这里是为了沿用原来的标准流水号字段值递增,所以指定了固定长度5位,这个位置不可拆分
                                string v_suffix = stdval.Substring(stdval.Length - SerialDigits).ToInt32().ToString().PadLeft(SerialDigits, '0');  //截取标准流水后缀部分,按照自定义流水位数重新截取改造再添加到自定义位结尾
                                value = v_prefix + v_suffix;    //拼接
                                break;
                            default:
                                // Lane, YYYY, MM and DD come from innerKeyWordMap; a keyword with
                                // no entry is logged and left as written.
                                if (this.innerKeyWordMap.TryGetValue(key, out value))
                                {
                                    validValue = true;
                                }
                                else
                                {
                                    LogHelper.Error($"SerialGenerator无法找到有效的格式真实值:{key}");
                                }
                                break;
                        }
                        // The value is put into both the output format and the match expression,
                        // so the database search is limited to serials that share these filled-in
                        // parts.
                        if (validValue)
                        {
                            //替换格式中[]中的值或关键词
                            string fieldName = $"{KeyWordOpenWrap}{word}{KeyWordCloseWrap}";
                            //如果有多个相同关键词,仅替换一次(比如两个N,只替换流水号)
                            format = format.Replace(fieldName, value);
                            //匹配表达式中替换关键词
                            matchExp = matchExp.Replace(fieldName, value);
                        }
                        //表达式中确定了关键词N,查询流水号最大值
                        if (flag)
                        {
                            //查询数据库,拼接流水号的最大值
                            string nFlag = string.Format(StrWithKeyWordFormat, SerialKeyWord.Number);
                            // The position is one-based: IndexOf + 1. It tells GetMaxSerial where
                            // the sequence digits start.
                            int startIndex = format.IndexOf(nFlag) + 1;
                            // The sequence is the highest stored value plus one, zero-padded. With
                            // 5 digits, a max of 41 gives 00042. PadLeft never cuts, so 99999 + 1
                            // becomes the six-character 100000.
                            string maxSreial = (this.SerialQueryBll.GetMaxSerial(SerialField, matchExp, startIndex, SerialDigits)+1).ToString().PadLeft(SerialDigits, '0');
                            format = format.Replace(nFlag, maxSreial);
                        }
                    }
                    ret = format;
                    sucess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including from the database query, is only logged, and the method
                // returns null.
                LogHelper.Error("生成流水号发生错误:" + ex.Message);
            }

            if (!sucess)
            {
                LogHelper.Trace($"本次流水号生成失败");
            }
            return ret;
        }



        //初始化内置固定对应值对象的值
        void IntialMap()
        {
            // The lock guards rebuilding the shared map when several callers generate at the same
            // time.
            lock (innerKeyWordMap)
            {
                //确保每天的日期是最新的
                DateTime now = DateTime.Now;

                // The map is cleared and refilled from the current time, giving a four-digit year
                // and two-digit month and day, plus the current LaneNum.
                this.innerKeyWordMap.Clear();
                this.innerKeyWordMap[SerialKeyWord.Lane] = this.LaneNum;
                this.innerKeyWordMap[SerialKeyWord.YYYY] = now.ToString("yyyy");
                this.innerKeyWordMap[SerialKeyWord.MM] = now.ToString("MM");
                this.innerKeyWordMap[SerialKeyWord.DD] = now.ToString("dd");
            }
        }

        public static SerialGenerator GetTestGenerator()
        {
            // Returns a separate instance that shares no settings with Instance, so tests can set
            // it up freely.
            return new SerialGenerator();
        }
        /// <summary>
        /// 前置检查
        /// </summary>
        bool preCheck()
        {
            bool ret = false;
            try
            {
                // All four must hold: a field name, a format, a positive digit count and a query
                // object; any exception is logged and gives false.
                ret = !string.IsNullOrWhiteSpace(this.SerialField) && !string.IsNullOrWhiteSpace(this.SerialFormat) && this.SerialDigits > 0 && this.SerialQueryBll != null;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 格式串转换为表达式(把流水号关键字换成正则表达式或者外部数据库查询工具可以识别的表达式形式)
        /// </summary>
        string FormatToExp(string source)
        {
            // Input is trimmed; null or blank input is returned unchanged after trimming.
            string ret = source?.Trim();
            if (!string.IsNullOrWhiteSpace(ret))
            {
                //取出每一个关键词
                string[] words = ret.ExtractPairSignWords('[', ']');
                IEnumerable<KeyValuePair<string, SerialKeyWord>> keyValuePairs = words.ToKeyValuePairs(k => $"{KeyWordOpenWrap}{k}{KeyWordCloseWrap}", k => (SerialKeyWord)Enum.Parse(typeof(SerialKeyWord), k, true));
                foreach (KeyValuePair<string, SerialKeyWord> p in keyValuePairs)
                {
                    //自己定义的格式先判断是否包含关键字N他算特殊关键字
                    if (p.Value != SerialKeyWord.Undefine)
                    {
                        //原来的字段名:[SerialKeyWord]
                        string oiginWord = $"{KeyWordOpenWrap}{p.Key}{KeyWordCloseWrap}";
                        //替换为数据库SQL语法的表达式
                        string newWords = string.Format(StrWithKeyWordFormat, p.Value);
                        ret = ret.Replace(oiginWord, newWords);
                    }
                }
            }
            return ret;
        }

    }


}
