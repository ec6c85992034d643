/*
 * Resolves province names from per-country CSV files into a static cache, and sends up to four
 * text lines to a device as an on-screen overlay through CHCNetSDK. GetProvinceName loads a
 * country's file on its first request through LoadProvinces, which reads the file with loadCSV and
 * merges the pairs into _provinceNames. SetOSD works apart from the lookup: it normalizes the
 * lines, fills an eight-slot SDK struct, marshals it to unmanaged memory and sends it for the
 * given user ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing
{
    public class HIKHelper
    {
        /// <summary>
        /// Cache shared by all countries, keyed "countryID:provinceID", such as "0:11".
        /// </summary>
        static Dictionary<string, string> _provinceNames;

        /// <summary>
        /// A country is added even when its file was missing, so a failed load is never retried.
        /// </summary>
        static List<int> _loadedCountries;

        public static string GetProvinceName(int countryID, int provinceID)
        {
            string text = string.Empty;
            if (_provinceNames == null || !_loadedCountries.Contains(countryID))
            {
                LoadProvinces(countryID);
                if (_loadedCountries == null)
                {
                    _loadedCountries = new List<int>();
                }

                _loadedCountries.Add(countryID);
            }

            string key = string.Format("{0}:{1}", countryID, provinceID);
            // An unknown key yields the empty string, not null.
            if (_provinceNames.Keys.Contains(key))
            {
                text = _provinceNames[key];
            }

            return text;
        }

        private static void LoadProvinces(int countryID)
        {
            // Country 0 reads "HIK/CHCUnivAreaCode.csv_cn" and country 86 reads
            // "HIK/CHCUnivAreaCode.csv_86", relative to the working directory.
            string path = "HIK/CHCUnivAreaCode.csv";
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (_provinceNames == null)
            {
                _provinceNames = new Dictionary<string, string>();
            }

            if (countryID == 0)
            {
                dictionary = loadCSV(path + "_cn");
            }
            else
            {
                dictionary = loadCSV(string.Format("{0}_{1}", path, countryID));
            }

            if (dictionary.Count > 0)
            {
                dictionary = dictionary.ToDictionary((KeyValuePair<string, string> e) => e.Key, (KeyValuePair<string, string> e) => e.Value);
                // Union drops pairs equal in both key and value before ToDictionary rebuilds the
                // cache.
                _provinceNames = _provinceNames.Union(dictionary).ToDictionary((KeyValuePair<string, string> e) => e.Key, (KeyValuePair<string, string> e) => e.Value);
            }
        }

        private static Dictionary<string, string> loadCSV(string csvPath)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (!File.Exists(csvPath))
            {
                return dictionary;
            }

            try
            {
                string[] array = File.ReadAllLines(csvPath, Encoding.UTF8);
                if (array.Length != 0)
                {
                    // Blank lines are skipped, and on each other line field 0 becomes the key and
                    // field 1 the value. A line without a comma or a repeated key throws, the
                    // catch swallows it, and the whole file yields an empty dictionary.
                    dictionary = array.Where((string e) => e.Length > 0).Select((string e) => e.Split(',')).ToDictionary((string[] e) => e[0], (string[] e) => e[1]);
                }
            }
            catch
            {
            }

            return dictionary;
        }

        public static bool SetOSD(string[] osdLines, int userID)
        {
            bool flag = false;
            try
            {
                if (osdLines == null)
                {
                    return false;
                }

                // Trimming, dropping blank lines and capping at four run only when more than four
                // lines arrive, so at most four of the eight slots are filled.
                if (osdLines.Length > 4)
                {
                    osdLines = osdLines.Select((string e) => e.Trim()).Where((string e) => e.Length > 0).Take(4)
                        .ToArray();
                }

                if (osdLines.Length < 1)
                {
                    LogHelper.Error(string.Format("{0} osdLines is empty!", DateTime.Now));
                }
                else
                {
                    LogHelper.Error(string.Format("{0} osdLines:{1}", DateTime.Now, string.Join("", osdLines)));
                }

                CHCNetSDK.NET_DVR_SHOWSTRING_V30 osdConfig = new CHCNetSDK.NET_DVR_SHOWSTRING_V30
                {
                    dwSize = (uint)Marshal.SizeOf(typeof(CHCNetSDK.NET_DVR_SHOWSTRING_V30)),
                    struStringInfo = new CHCNetSDK.NET_DVR_SHOWSTRINGINFO[8]
                };
                for (int i = 0; i < 8; i++)
                {
                    if (i < osdLines.Length)
                    {
                        byte[] bytes = Encoding.Default.GetBytes(osdLines[i]);
                        // A line over 44 Encoding.Default bytes is cut to 44 and rebuilt from
                        // those bytes, so sString and wStringSize agree.
                        if (bytes.Length > 44)
                        {
                            bytes = bytes.Take(44).ToArray();
                            osdLines[i] = Encoding.Default.GetString(bytes);
                        }

                        osdConfig.struStringInfo[i].wShowString = 1;
                        osdConfig.struStringInfo[i].sString = osdLines[i];
                        osdConfig.struStringInfo[i].wStringSize = (ushort)bytes.Length;
                        osdConfig.struStringInfo[i].wShowStringTopLeftX = 1;
                        osdConfig.struStringInfo[i].wShowStringTopLeftY = (ushort)(i * 50 + 7);
                        continue;
                    }

                    osdConfig.struStringInfo[i].wShowString = 0;
                    osdConfig.struStringInfo[i].wStringSize = 0;
                }

                IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CHCNetSDK.NET_DVR_SHOWSTRING_V30)));
                int num = Marshal.SizeOf(typeof(CHCNetSDK.NET_DVR_SHOWSTRING_V30));
                Marshal.StructureToPtr(osdConfig, intPtr, fDeleteOld: false);
                // On failure the SDK's last error code is logged. Exceptions are logged too, and
                // both cases return false.
                flag = CHCNetSDK.NET_DVR_SetDVRConfig(userID, 1031u, 1, intPtr, (uint)num);
                if (!flag)
                {
                    LogHelper.Error("NET_DVR_SetDVRConfig failed, error code= " + CHCNetSDK.NET_DVR_GetLastError());
                }

                Marshal.FreeHGlobal(intPtr);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            return flag;
        }
    }
}
