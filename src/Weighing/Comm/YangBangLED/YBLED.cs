/*
 * Builds text layouts for a networked LED board and pushes them through the LedYNetSdk calls,
 * returning or logging a status string. Program_str sends one static text block covering the whole
 * board, while Program_dynamictest and Program_dynamictestOne build a program of positioned
 * dynamic text areas, one per config, and push it with update_dynamic_small. The list overload of
 * YBSend turns row texts and a step name into up to eight 16-pixel rows plus optional side boxes
 * and hands them to Program_dynamictest, skipping the send while the static PreSteps, PreIp and
 * PreText match the new call. The single-text overload rewrites only the bottom row through
 * Program_dynamictestOne. Each send follows one order: init_sdk, create the playlist and program,
 * create, add and delete each text or dynamic handle, add the program to the playlist, send, then
 * delete the playlist.
 */
using Weighing.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
namespace Weighing.Comm.YangBangLED
{
    /// <summary>
    /// Has no instance members; the static fields below are the only state kept between calls, and
    /// every caller in the process reads and writes the same copy.
    /// </summary>
    public static class YBLED
    {
        /// <summary>
        /// Last step, board address and texts sent. These are shared by all callers, so a screen is
        /// resent only when one of them changes.
        /// </summary>
        static string PreSteps = string.Empty, PreIp = string.Empty, PreText = string.Empty;
        static int Preid = 1;
        /// <summary>
        /// 字符串模式(静态）
        /// </summary>
        /// <param name="ybconfig">屏幕配置</param>
        public static string Program_str(YBLedConfig ybconfig)
        {
            // result is assigned on every path, both send branches and the catch, before the
            // single return at the end.
            string result;
            int err=0;
            IntPtr pList;
            IntPtr pText;
            try
            {
                // The SDK is initialised on every call, before any playlist, program or text
                // handle is created.
                LedYNetSdk.init_sdk();
                // send_program takes the address as ASCII bytes, and Encoding.ASCII turns any
                // non-ASCII character in it into '?'.
                byte[] ip = Encoding.ASCII.GetBytes(ybconfig.ip);
                 err = 0;
                // The playlist takes the board's width, height and Type, so with a new
                // YBLedConfig's own values it is 192 × 128 of Type 11352.
                pList = LedYNetSdk.create_playlist(ybconfig.width, ybconfig.height, ybconfig.Type);
                IntPtr program = LedYNetSdk.create_program(ybconfig.bg_color, "#000000");
                pText = LedYNetSdk.create_text();
                // Font, size and colours are fixed here; only the horizontal alignment and the
                // content come from ybconfig. Each SDK call overwrites err, so only the value
                // returned by send_program decides the result below.
                err = LedYNetSdk.add_text_unit_text(pText, 0, 15, "宋体", 12, "#fff0e3", ybconfig.align_h, "yellow", "#000000", ybconfig.content);
                // The text box starts at 0,0 and spans the full board width and height taken from
                // ybconfig.
                err = LedYNetSdk.add_text(program, pText, 0, 0, ybconfig.width, ybconfig.height, 100, 52, 1);
                // The text handle is deleted as soon as it has been added to the program and is
                // not touched again.
                LedYNetSdk.delete_text(pText);
                err = LedYNetSdk.add_program_in_playlist(pList, program, 1, 10, string.Empty, string.Empty, string.Empty, string.Empty, 127);
                // The application's base directory is passed to send_program as its path argument.
                var path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                byte[] text;
                long pc1 = 0;
                long pc2 = 0;
                // A 1024-byte buffer and the counters pc1 and pc2 go to send_program; the counters
                // are passed by ref, so the SDK call can write into them.
                text = new byte[1024];
                // The same ybconfig.str value fills two argument positions, next to the address
                // bytes and port from ybconfig.
                err = LedYNetSdk.send_program(ip, ybconfig.port, ybconfig.str, ybconfig.str, path, pList, 0, ref pc1, ref pc2, (IntPtr)0, text, 0, 1);
                // The playlist is deleted in both branches, after the send, whatever code came
                // back.
                if (err == 0)
                {
                    LedYNetSdk.delete_playlist(pList);
                    result = "发送成功";
                }
                else
                {
                    LedYNetSdk.delete_playlist(pList);
                    result = Errer.GetError(err);
                }

            }
            catch (Exception e)
            {
                // The whole exception, stack trace included, goes to the error log and is also
                // handed back to the caller inside the result string.
                LogHelper.Error($"程序文件参数配置失败:{e}");
                result = $"配置出现异常:{e}";

            }
            return result;
        }
        /// <summary>
        /// Puts one dynamic text area per list entry into a single program and pushes it to the
        /// board. Only the first entry's ip, port, width, height, Type and str are read, so all
        /// entries go to that one board, and an empty list throws at ybconfigList[0]. Exceptions
        /// are not caught here and pass to the caller, which for the list overload of YBSend is its
        /// own catch.
        /// </summary>
        public static string Program_dynamictest(List<YBLedConfig> ybconfigList)
        {
            // Initialised on each call, before the playlist is created from the first entry's size
            // and Type.
            LedYNetSdk.init_sdk();
            int err = 0;
            byte[] ip = Encoding.ASCII.GetBytes(ybconfigList[0].ip);
            IntPtr pList = LedYNetSdk.create_playlist(ybconfigList[0].width, ybconfigList[0].height, ybconfigList[0].Type);
            // Both program colours are fixed to black; each area's own background comes from
            // item.bg_color instead.
            IntPtr program = LedYNetSdk.create_program("#000000", "#000000");
            // These three values are passed unchanged for every area, beside the per-entry
            // settings taken from item.
            int dynamic_speed = 10;
            int dynamic_bgcolor = 0;
            string font_color = "#fff0e3";
            int i = 1;
            foreach (var item in ybconfigList)
            {
                // A fresh dynamic handle per entry; it is deleted right after its area is added,
                // so no handle lives past one pass of the loop.
                IntPtr text = LedYNetSdk.create_dynamic();
                Random random = new Random();
                // Whitespace-only content is replaced by "", so "   " is sent as an empty text,
                // while "ab " keeps its trailing space because Trim is used only for the test. A
                // null item or null content makes the test false, and the following lines then
                // throw.
                if (item?.content?.Trim() == string.Empty)
                {
                    item.content = "";
                }
                // The content travels as Base64 of its UTF-8 bytes: "AB" gives the bytes 0x41
                // 0x42, which encode as "QUI=".
                string v = Convert.ToBase64String(Encoding.UTF8.GetBytes(item.content));
                // Effect, speed, background, font name, size and colour, both alignments and
                // volumn come from the entry; the remaining arguments are the same for every area.
                err = LedYNetSdk.add_dynamic_unit(text, 1, item.display_effects, item.display_speed, dynamic_speed, v, dynamic_bgcolor, item.bg_color, item.font_size, item.font_name, item.font_color, font_color, item.align_h, item.align_v, item.volumn, 0, 0, string.Empty, string.Empty, 0);
                // The area is placed at the entry's Left, Top, BoxWidth and BoxHeight under its
                // dynamic_id; from YBSend, row 3 arrives as 0, 32, 192, 16 with id 3, and every
                // area built there carries a different id.
                err = LedYNetSdk.add_dynamic(program, text, item.dynamic_id, item.Left, item.Top, item.BoxWidth, item.BoxHeight, string.Empty, 0, string.Empty, 100);
                LedYNetSdk.delete_dynamic(text);
                item.dynamic_id.ToString();
                // Each entry's content is traced before anything is sent, so the log shows the
                // texts even when the send later fails.
                LogHelper.Trace("字幕为:" + item.content);
                i++;
            }
            // The program joins the playlist only after every area has been added to it.
            err = LedYNetSdk.add_program_in_playlist(pList, program, 1, 10, string.Empty, string.Empty, string.Empty, string.Empty, 127);
            // Sends through update_dynamic_small with the first entry's address, port and str; the
            // last argument is 1 here and 0 in Program_dynamictestOne.
            err = LedYNetSdk.update_dynamic_small(ip, ybconfigList[0].port, ybconfigList[0].str, ybconfigList[0].str, pList, string.Empty, 1, 1);
            // The playlist is deleted after the update whatever err holds.
            LedYNetSdk.delete_playlist(pList);
            LogHelper.Trace("下载到LED:" + ybconfigList[0].ip + "结束！！！！！");
            // Only the result of update_dynamic_small decides the return: 0 gives the success
            // text, any other code the text from Errer.GetError, with a null from it turned into
            // an empty string.
            if (err == 0) { return "发送成功"; }
            return Errer.GetError(err) ?? string.Empty;
        }
        /// <summary>
        /// Same build and push as Program_dynamictest for a single config, whose own ip, port,
        /// size, Type and str pick the board. A null content makes Trim throw a
        /// NullReferenceException; nothing here catches it, and the single-text YBSend that calls
        /// this method has no catch either.
        /// </summary>
        public static string Program_dynamictestOne(YBLedConfig ybconfig)
        {
            LedYNetSdk.init_sdk();
            int err = 0;
            byte[] ip = Encoding.ASCII.GetBytes(ybconfig.ip);
            IntPtr pList = LedYNetSdk.create_playlist(ybconfig.width, ybconfig.height, ybconfig.Type);
            IntPtr program = LedYNetSdk.create_program("#000000", "#000000");
            int dynamic_speed = 10;
            int dynamic_bgcolor = 0;
            string font_color = "#fff0e3";
          
            IntPtr text = LedYNetSdk.create_dynamic();
            Random random = new Random();
            // Whitespace-only content becomes "" before encoding, as in the list version.
            if (ybconfig.content.Trim() == string.Empty){ybconfig.content = "";}
            string v = Convert.ToBase64String(Encoding.UTF8.GetBytes(ybconfig.content));
            err = LedYNetSdk.add_dynamic_unit(text, 1, ybconfig.display_effects, ybconfig.display_speed, dynamic_speed, v, dynamic_bgcolor, ybconfig.bg_color, ybconfig.font_size, ybconfig.font_name, ybconfig.font_color, font_color, ybconfig.align_h, ybconfig.align_v, ybconfig.volumn, 0, 0, string.Empty, string.Empty, 0);
            err = LedYNetSdk.add_dynamic(program, text, ybconfig.dynamic_id, ybconfig.Left, ybconfig.Top, ybconfig.BoxWidth, ybconfig.BoxHeight, string.Empty, 0, string.Empty, 100);
            LedYNetSdk.delete_dynamic(text);
            ybconfig.dynamic_id.ToString();
            LogHelper.Trace("字幕为:" + ybconfig.content);
            err = LedYNetSdk.add_program_in_playlist(pList, program, 1, 10, string.Empty, string.Empty, string.Empty, string.Empty, 127);
            err = LedYNetSdk.update_dynamic_small(ip, ybconfig.port, ybconfig.str, ybconfig.str, pList, string.Empty, 1, 0);
            LedYNetSdk.delete_playlist(pList);
            LogHelper.Trace("下载到LED:" + ybconfig.ip + "结束！！！！！");
            if (err == 0) { return "发送成功"; }
            return Errer.GetError(err) ?? string.Empty;
        }

        /// <summary>
        /// Builds a screen of up to eight 16-pixel rows, 8 × 16 = 128, on a 192-wide board from
        /// lqList. List position picks the row, and steps picks the fonts, colours and extra side
        /// boxes. Nothing is sent when steps, ip and the texts match the last successful call.
        /// </summary>
        public static void YBSend(YBLedConfig ybLedConfig, List<string> lqList, string steps,string ip,List<string> weighList=null,List<string> carList=null)
        {
            // Any exception from building the rows or from Program_dynamictest ends in the catch
            // below, so callers of this overload get neither an exception nor a status; failures
            // show only in the trace log.
            try
            {
                // The clock row shows the time of the last resend and does not advance while the
                // step, board and texts stay the same.
                string texts = string.Join("\n", lqList) + "\t" + string.Join("\n", weighList ?? new List<string>()) + "\t" + string.Join("\n", carList ?? new List<string>());
                // The key joins each list with newlines and the three lists with tabs, null lists
                // counting as empty: lqList ["a", "b"], weighList null and carList ["c"] give
                // "a\nb\t\tc". The ip argument takes part only in this comparison; the rows get
                // their address from ybLedConfig.ip.
                if (PreSteps != steps || ip!=PreIp || texts != PreText)
                {
                    int max = 1;
                    //文字模块模式
                    List<YBLedConfig> ledlstconfigs = new List<YBLedConfig>();
                    // max is the next row number and each case raises it by one, so the nth entry
                    // of lqList fills case n; from the ninth entry on no case matches, max stays
                    // at 9, and those texts are left off the screen though they still count in the
                    // key.
                    max = 1;
                    // Rows 1 and 2 ignore Item, so the first two texts of lqList only hold their
                    // places and row 3 is the first to show a list entry. An empty lqList gives an
                    // empty config list, and Program_dynamictest then throws on its first index.
                    foreach (var Item in lqList)
                    {
                        switch (max)
                        {
                            // Row n sits at Top 16 × (n − 1): 0 here, 112 for row 8, whose bottom
                            // edge at 112 + 16 = 128 meets the default board height.
                            case 1:
                                {
                                  // Case 1 always makes the first config in the list, and
                                  // Program_dynamictest reads the board settings from that first
                                  // config only, so these four copied values are the ones that
                                  // count. Type and str are not copied, so a new YBLedConfig's own
                                  // values apply to them.
                                  YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 0;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.align_h = "center";
                                    ledConfig.font_size = 10;
                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port = ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width = ybLedConfig.width;
                                    // The clock text comes from DateTime.Now in the current
                                    // culture's format, with each '/' turned into '-'; it is read
                                    // only when a resend happens.
                                    string time = System.DateTime.Now.ToString();
                                    ledConfig.content = time.Replace('/', '-');
                                    ledConfig.dynamic_id = 1;
                                    ledlstconfigs.Add(ledConfig);
                                    max++;
                                }
                                break;
                            // Row 2 at Top 16 always shows the same fixed text, whatever Item
                            // holds.
                            case 2:
                                {
                                    YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 16;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.font_size = 10;
                                    ledConfig.align_h = "center";
                                    ledConfig.content = "数据记录历史，登陆PC客户端查看";
                              
                                    ledConfig.dynamic_id = 2;
                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port =  ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width =  ybLedConfig.width;
                                    ledlstconfigs.Add(ledConfig);
                                    max++;
                                }
                                break;
                            // Row 3 at Top 32 shows Item. A step with no branch below keeps size
                            // 10, centre alignment and the red font colour a new YBLedConfig
                            // starts with.
                            case 3:
                                {
                                    YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 32;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.align_h = "center";
                                    ledConfig.content = Item;
                                    ledConfig.dynamic_id = 3;
                                    ledConfig.font_size = 10;
                                    // For "出矿" the row shrinks to the left 96 pixels, leaving x 96
                                    // to 191 for the weighList box added below; 96 + 96 = 192
                                    // fills the width.
                                    if (steps== "出矿")
                                    {
                                        ledConfig.BoxWidth = 96;
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";
                                      
                                    }
                                    else if (steps == "进厂")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";
                                    }
                                    else if (steps == "检尾")
                                    {
                                        ledConfig.font_size = 12;
                                    }
                                    else if (steps == "卸车")
                                    {
                                        ledConfig.font_size = 12;
                                    }
                                    else if (steps == "过磅")
                                    {
                                        ledConfig.font_size = 10;       
                                        ledConfig.font_color = "yellow";
                                    }
                                    else if (steps == "装车")
                                    {
                                        ledConfig.font_color = "red";
                                    }

                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port = ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width = ybLedConfig.width;
                                    ledlstconfigs.Add(ledConfig);
                                    // weighList is indexed here without a count check, so for "出矿"
                                    // it must hold at least one entry once lqList reaches three
                                    // texts; a null or empty list throws into the catch, and no
                                    // screen is sent.
                                    if (steps == "出矿")
                                    {
                                        YBLedConfig ledConfig1 = new YBLedConfig();
                                        ledConfig1.Left = 96;
                                        ledConfig1.Top = 32;
                                        ledConfig1.BoxWidth = 96;
                                        ledConfig1.BoxHeight = 16;
                                        ledConfig1.align_h = "left";
                                        ledConfig1.content = weighList[0];
                                        ledConfig1.dynamic_id = 13;
                                        ledConfig1.font_size = 10;
                                        ledlstconfigs.Add(ledConfig1);
                                    }
                                    max++;
                                }
                                break;
                            // Row 4 at Top 48. For "出矿" a box with weighList[1] at x 96 is added
                            // before the row itself, so weighList needs two entries once lqList
                            // reaches four texts.
                            case 4:
                                {
                                    YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 48;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.align_h = "center";
                                    ledConfig.content = Item;
                                    ledConfig.dynamic_id = 4;
                                    ledConfig.font_size = 10;
                                    if (steps == "出矿")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";
                                        YBLedConfig ledConfig1 = new YBLedConfig();
                                        ledConfig1.Left = 96;
                                        ledConfig1.Top = 48;
                                        ledConfig1.BoxWidth = 96;
                                        ledConfig1.BoxHeight = 16;
                                        ledConfig1.align_h = "left";
                                        ledConfig1.content = weighList[1];
                                        ledConfig1.dynamic_id = 14;
                                        ledConfig1.font_size = 10;
                                        ledlstconfigs.Add(ledConfig1);
                                    }
                                    else if (steps == "检尾")
                                    {
                                        ledConfig.font_size = 12;
                                        ledConfig.align_h = "left";

                                    }
                                    else if (steps == "进厂")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";
                                        // For "进厂" a box with carList[0] is laid over x 48 to 143
                                        // when carList has an entry; rows 5 and 6 do the same with
                                        // carList[1] and carList[2], so a carList of two entries
                                        // gives boxes 24 and 25 and none in row 6. carList must
                                        // not be null for this step once lqList reaches four
                                        // texts.
                                        if(carList.Count>0)
                                        {
                                            YBLedConfig ledConfig1231 = new YBLedConfig();
                                            ledConfig1231.Left = 48;
                                            ledConfig1231.Top = 48;
                                            ledConfig1231.BoxWidth = 96;
                                            ledConfig1231.BoxHeight = 16;
                                            ledConfig1231.align_h = "left";
                                            ledConfig1231.content =carList[0];
                                            ledConfig1231.dynamic_id = 24;
                                            ledConfig1231.font_size = 10;
                                            ledlstconfigs.Add(ledConfig1231);
                                        }
                                     

                                    }
                                    else if (steps == "卸车")
                                    {
                                        ledConfig.font_size = 9;

                                    }
                                    else if (steps == "过磅")
                                    {
                                        ledConfig.font_size = 10;
                                        ledConfig.font_color = "yellow";

                                    }
                                    else if (steps == "装车")
                                    {

                                        ledConfig.font_size = 12;
                                        ledConfig.font_color = "yellow";

                                    }
                                  
                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port = ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width = ybLedConfig.width;
                                    ledlstconfigs.Add(ledConfig);
                                    max++;
                                }
                                break;
                            // Row 5 at Top 64 starts with font size 12 rather than 10, before the
                            // step branches adjust it.
                            case 5:
                                {
                                    YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 64;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.align_h = "center";
                                    ledConfig.content = Item;
                                    ledConfig.dynamic_id = 5;
                                    ledConfig.font_size = 12;

                                    if (steps == "出矿")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";
                                        // This weighList box is added only when the list has a
                                        // third entry, so a shorter list adds no side box here
                                        // instead of throwing.
                                        if (weighList.Count >= 3)
                                        {
                                            YBLedConfig ledConfig234 = new YBLedConfig();
                                            ledConfig234.Left = 96;
                                            ledConfig234.Top = 64;
                                            ledConfig234.BoxWidth = 96;
                                            ledConfig234.BoxHeight = 16;
                                            ledConfig234.align_h = "left";
                                            ledConfig234.content = weighList[2];
                                            ledConfig234.dynamic_id = 15;
                                            ledConfig234.font_size = 10;
                                            ledlstconfigs.Add(ledConfig234);
                                        }

                                    }
                                    else if (steps == "检尾")
                                    {
                                        ledConfig.font_color = "aliceblue";
                                        ledConfig.font_size = 10;

                                    }
                                    else if (steps == "进厂")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";
                                        if (carList.Count > 1)
                                        {
                                            YBLedConfig ledConfig1231 = new YBLedConfig();
                                            ledConfig1231.Left = 48;
                                            ledConfig1231.Top = 64;
                                            ledConfig1231.BoxWidth = 96;
                                            ledConfig1231.BoxHeight = 16;
                                            ledConfig1231.align_h = "left";
                                            ledConfig1231.content = carList[1];
                                            ledConfig1231.dynamic_id = 25;
                                            ledConfig1231.font_size = 10;
                                            ledlstconfigs.Add(ledConfig1231);
                                        }
                                       
                                    }
                                    else if (steps == "卸车")
                                    {
                                        ledConfig.font_size = 9;

                                    }
                                    else if (steps == "过磅")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.font_color = "aliceblue";

                                    }
                                    else if (steps == "装车")
                                    {
                                        ledConfig.font_color = "red";

                                    }
                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port = ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width = ybLedConfig.width;
                                    ledlstconfigs.Add(ledConfig);
                                    max++;
                                }
                                break;
                            // Row 6 at Top 80 sets no font size, so the YBLedConfig default of 10
                            // applies unless a step branch changes it; "过磅" has no branch in this
                            // row.
                            case 6:
                                {
                                    YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 80;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.align_h = "center";
                                    ledConfig.dynamic_id = 6;
                                    ledConfig.content = Item;
                                    if (steps == "出矿")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";

                                    }
                                    else if (steps == "检尾")
                                    {
                                        ledConfig.font_size = 10;
                                        ledConfig.font_color = "aliceblue";

                                    }
                                    else if (steps == "进厂")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "left";
                                        if (carList.Count > 2)
                                        {
                                            YBLedConfig ledConfig1231 = new YBLedConfig();
                                            ledConfig1231.Left = 48;
                                            ledConfig1231.Top = 80;
                                            ledConfig1231.BoxWidth = 96;
                                            ledConfig1231.BoxHeight = 16;
                                            ledConfig1231.align_h = "left";
                                            ledConfig1231.content = carList[2];
                                            ledConfig1231.dynamic_id = 26;
                                            ledConfig1231.font_size = 10;
                                            ledlstconfigs.Add(ledConfig1231);
                                        }
                                       
                                    }
                                    else if (steps == "卸车")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.font_color = "aliceblue";

                                    }
                                    else if (steps == "装车")
                                    {
                                        ledConfig.font_color = "red";

                                    }
                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port = ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width = ybLedConfig.width;
                                    ledlstconfigs.Add(ledConfig);

                                    // The weighList[3] box for "出矿" is added after the row itself
                                    // and only when the list has at least four entries.
                                    if (steps == "出矿" && weighList.Count >= 4)
                                    {
                                        YBLedConfig ledConfig2 = new YBLedConfig();
                                        ledConfig2.Left = 96;
                                        ledConfig2.Top = 80;
                                        ledConfig2.BoxWidth = 96;
                                        ledConfig2.BoxHeight = 16;
                                        ledConfig2.align_h = "left";
                                        ledConfig2.content = weighList[3];
                                        ledConfig2.dynamic_id = 16;
                                        ledConfig2.font_size = 10;
                                        ledlstconfigs.Add(ledConfig2);
                                    }
                                    max++;
                                }
                                break;
                            // Row 7 at Top 96 starts at size 12 and centre alignment.
                            case 7:
                                {
                                    YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 96;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.align_h = "center";
                                    ledConfig.content = Item;
                                    ledConfig.font_size = 12;
                                    ledConfig.dynamic_id = 7;
                                    if (steps == "出矿")
                                    {
                                        ledConfig.align_h = "left";
                                        // For "出矿" with five or more weighList entries,
                                        // weighList[4] replaces Item, so lqList's seventh text
                                        // shows only when weighList is shorter.
                                        if(weighList.Count >= 5)
                                        {
                                            ledConfig.content = weighList[4];
                                        }
                                       
                                    }
                                    else if (steps == "检尾")
                                    {
                                        ledConfig.align_h = "left";
                                        ledConfig.font_color = "aliceblue";

                                    }
                                    else if (steps == "进厂")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "center";
                                        ledConfig.font_color = "red";

                                    }
                                    else if (steps == "卸车")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.font_color = "red";

                                    }
                                    else if (steps == "装车")
                                    {
                                        ledConfig.font_color = "red";
                                        ledConfig.font_size = 10;

                                    }
                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port = ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width = ybLedConfig.width;
                                    ledlstconfigs.Add(ledConfig);
                                    max++;
                                }
                                break;
                            // Row 8 at Top 112 is the bottom row; "过磅" and "装车" have no branch
                            // here and keep size 10, centre and red. The single-text YBSend writes
                            // into this same area under the same id 8.
                            case 8:
                                {
                                    YBLedConfig ledConfig = new YBLedConfig();
                                    ledConfig.Left = 0;
                                    ledConfig.Top = 112;
                                    ledConfig.BoxWidth = 192;
                                    ledConfig.BoxHeight = 16;
                                    ledConfig.align_h = "center";
                                    ledConfig.content = Item;
                                    ledConfig.font_size = 10;
                                    ledConfig.dynamic_id = 8;
                                    if (steps == "出矿")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.font_color = "red";


                                    }
                                    else if (steps == "检尾")
                                    {
                                        ledConfig.font_color = "red";
                                        ledConfig.align_h = "center";
                                    }
                                    else if (steps == "进厂")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.align_h = "center";
                                        ledConfig.font_color = "red";


                                    }
                                    else if (steps == "卸车")
                                    {
                                        ledConfig.font_size = 9;
                                        ledConfig.font_color = "red";
                                    }
                                    ledConfig.ip = ybLedConfig.ip;
                                    ledConfig.port = ybLedConfig.port;
                                    ledConfig.height = ybLedConfig.height;
                                    ledConfig.width = ybLedConfig.width;
                                    ledlstconfigs.Add(ledConfig);
                                    max++;
                                }
                                break;
                        }
                    }
                    {
                         // The cache is updated whatever the send returned, so a failed send is
                         // not retried until the step, board or texts change. An exception before this
                         // line leaves the cache as it was, so the next call tries again.
                         var res = Program_dynamictest(ledlstconfigs);
                        PreSteps = steps;
                        PreIp = ip;
                        PreText = texts;
                        // res holds the status string from Program_dynamictest, so the trace
                        // carries either the success text or the error text after the fixed
                        // prefix.
                        LogHelper.Trace("LED发送成功！！" + res);
                    }

                }
            }
            catch(Exception ex)
            {
                // Only the exception message is traced, not its stack, and the cache fields keep
                // their earlier values.
                LogHelper.Trace("发送LED异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Replaces only the bottom row with text and sends at once through Program_dynamictestOne;
        /// it neither reads nor updates PreSteps, PreIp or PreText, so every call sends. The passed
        /// ybLedConfig is changed in place, and exceptions reach the caller because nothing here
        /// catches them.
        /// </summary>
        public static void YBSend(YBLedConfig ybLedConfig, string text, string steps, string ip, List<string> weighList = null)
        {
                     
        
                    // Position, size and id match row 8 of the list overload, Top 112 and id 8, so
                    // this call redraws that same area.
                    ybLedConfig.Left = 0;
                    ybLedConfig.Top = 112;
                    ybLedConfig.BoxWidth = 192;
                    ybLedConfig.BoxHeight = 16;
                    // The ip argument overrides ybLedConfig.ip; port, str, board size and Type
                    // still come from ybLedConfig.
                    ybLedConfig.ip = ip;
                    ybLedConfig.align_h = "center";
                    ybLedConfig.content = text;
                    ybLedConfig.font_size = 9;
                    ybLedConfig.font_color = "red";
                    ybLedConfig.dynamic_id = 8;
            var res = Program_dynamictestOne(ybLedConfig);

        }
    }
    }
