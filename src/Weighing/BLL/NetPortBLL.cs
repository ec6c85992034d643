/*
 * Serves network camera configuration rows. On first use it seeds two configuration rows. It then
 * offers updates, a four-flag summary of rows whose ciUse881 is 1, and filters over enabled
 * devices. The filters and the IP lookup read ListCache, while the summary queries the tables
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 网络摄像头
    /// </summary>
    [Aop]
    public class NetPortBLL : BaseDB<NetPortEntity>
    {
        private static NetPortBLL instance = null;
        private static readonly object lockHelper = new object();

        private NetPortBLL()
        {
            init();
        }
        /// <summary>
        /// 初始通讯协议种子数据
        /// </summary>
        private void init()
        {
            try
            {
                string tableNmae = TableName;
                string[] codes = new[] { "video_owner", "photo_owner" };
                foreach (var code in codes)
                {
                    // The INSERT ... SELECT ... WHERE NOT EXISTS form adds a row only when its ID
                    // is absent, so running this at every start does not add a second row for an
                    // existing code.
                    string sql = $"INSERT INTO {tableNmae} ( ID, COMMUNICATE_MODEL, PROTOCOL_DATAORDER, PROTOCOL_RECORDTYPE, COMMODE) SELECT '{code}', 'config', 'config', 'config', '{code}' FROM DUAL WHERE NOT EXISTS(SELECT 1 FROM {tableNmae} WHERE ID = '{code}')";
                    Execute(sql);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed so the instance is still created.
                LogHelper.Error(ex);
            }
        }

        public static NetPortBLL Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        if (instance == null)
                            instance = new NetPortBLL();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateNetPort(NetPortEntity entity)
        {
            // Returns -1 for a null entity; otherwise it returns the result of db.Update keyed by
            // entity.id.
            int result = -1;
            if (entity != null)
            {
                result = db.Update(entity, entity.id);
            }
            return result;
        }
        /// <summary>
        /// 从进出站任务配置获得
        /// </summary>
        /// <returns></returns>
        public bool[] GetForBug883()
        {
            //抓拍
            List<NetPortEntity> cams = db.Fetch<NetPortEntity>("SELECT*FROM NetPort").Where(p => p.ciUse881 == 1).ToList();
            //摄像
            List<CommPortEntity> videoNetCams = db.Fetch<CommPortEntity>("SELECT*FROM CommPort").Where(p=>p.ciUse881 == 1).ToList();
            // Flags are ordered [first NetPort, second NetPort, first CommPort, second CommPort]
            // among the marked rows, and each is false when that row is missing. For example, one
            // enabled NetPort match and no CommPort match gives {true, false, false, false}. The
            // queries have no ORDER BY, so which rows come first depends on the database.
            return new[] { cams.Count > 0 && cams[0].Enble, cams.Count > 1 && cams[1].Enble, videoNetCams.Count > 0 && videoNetCams[0].Enble, videoNetCams.Count > 1 && videoNetCams[1].Enble };
        }
        /// <summary>
        /// 启用的抓拍摄像头
        /// </summary>
        public IEnumerable<NetPortEntity> EnabledCameras
        {
            get
            {
                // Evaluated lazily against ListCache each time it is enumerated.
                return ListCache.Where(p => p.Enble && p.DeviceName == "HK");
            }
        }

        /// <summary>
        /// 启用的车牌抓拍摄像头
        /// </summary>
        public IEnumerable<NetPortEntity> EnabledPlateCameras
        {
            get
            {
                // This filter is wider than EnabledCameras: it returns every enabled HK camera
                // plus enabled devices at position "8".
                return ListCache.Where(p => p.Enble && (p.DevicePosition == "8" || p.DeviceName=="HK"));
            }
        }
        /// <summary>
        /// 通过ip
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public NetPortEntity GetDeviceByIp(string ip)
        {
            // Uses an exact string match and returns null when no cached device has this IP.
            return ListCache.FirstOrDefault(p => p.IP == ip);
        }
    }
}
