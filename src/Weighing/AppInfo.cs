/*
 * Application settings with defaults for database file, user name, app key and secret; user and
 * organization ids start null until assigned.
 */
namespace Weighing
{
    /// <summary>
    /// 系统应用配置
    /// </summary>
    public class AppInfo
    {
        public string DbName { get; set; } = "Weighing.db";
        public string UserName { get; set; } = "admin";
        public string UserId { get; set; }
        public string OrgId { get; set; }
        public string AppKey { get; set; } = "YOUR_APP_KEY";
        public string AppSecret { get; set; } = "YOUR_APP_SECRET";
    }
}
