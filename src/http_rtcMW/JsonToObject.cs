/*
 * Plain data holders for the replies of the login, query, close and insert services, with settable
 * public properties and no logic of their own. All four reply classes share a status code and
 * message, and the rest add fields for their own service.
 */
using System;

namespace http_rtcMW
{
    /// <summary>
    /// The outer class only groups the nested types and has no members of its own.
    /// </summary>
    public class JsonToObject
    {
        //登陆服务返回的JSON格式转换为对象
        public class Login
        {
            public int status { get; set; }       //错误码
            public string message { get; set; }   //错误信息
            public string token { get; set; }     //登录会话代码
            /// <summary>
            /// Typed as DateTime, so the incoming expiry value must convert to a date and time.
            /// </summary>
            public DateTime expire_time { get; set; }       //会话过期时间
            public string app_secret { get; set; }          //APP密钥
            public int db_access_mode { get; set; }         //访问模式
            public bool check_sign { get; set; }            //数据签名
        }

        //查询服务返回的JSON格式转换为对象
        public class Select
        {
            public int status { get; set; }       //错误码
            public string message { get; set; }   //错误信息
            public int count { get; set; }        //当前查询数量
            public int total { get; set; }        //查询结果总数量
            public Meta[] meta { get; set; }      //查询表头信息
            /// <summary>
            /// Each inner array is one row, and its cells are typed as object, so users of this
            /// class must cast or convert each value themselves.
            /// </summary>
            public object[][] data { get; set; }  //查询数据信息

        }
        /// <summary>
        /// Describes one column of a query result and is used only through Select.meta.
        /// </summary>
        public class Meta
        {
            public string field_name { get; set; } //表头字段名
            public string data_type { get; set; }  //字段类型
            public int size { get; set; }          //字段长度
        }

        //关闭服务返回的JSON格式转换为对象
        public class Logout
        {
            public int status { get; set; }       //错误码
            public string message { get; set; }   //错误信息
        }

        //插入服务返回的JSON格式转换为对象
        public class Execute
        {
            public int status { get; set; }       //错误码
            public string message { get; set; }   //错误信息
            public int rows_affected { get; set; } //影响行数
        }
    }
}
