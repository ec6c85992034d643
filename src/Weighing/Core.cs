/*
 * Prepares data for the weighing client. Init makes sure a user named admin exists, and two
 * loaders return fixed FontModel lists for building licence plate text. LoadFeature reads Bus_Vip
 * records from the database, attaches face features computed from their stored photos and
 * publishes the records to ClientData. The static opt snapshot supplies the photo folder.
 * LoadFeature's lasting effects are the feature pointers written onto each record and the
 * replacement of ClientData.VipList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SydaDor.BLL;
using SydaDor.Entity;
using FreeSql;
using System.Linq.Expressions;
using SydaDor.Common;
using System.Drawing;
using SydaDor.MeterAuthticate;
using System.Windows.Forms;
using AForge.Video;
using ArcSoftFace.Utils;

namespace Weighing
{
    public class Core
    {
        /// <summary>
        /// Filled once, when the type is first used, with whatever OptionsHelper.Options returned
        /// then; if that property later returns a different object, this class keeps the old one.
        /// </summary>
        static SysOptions opt = OptionsHelper.Options;

        public static Core Instance
        {
            // Every access calls Instance<Core>.Create(); whether callers share one Core depends
            // on that helper, and since the constructor is empty, the admin account appears only
            // after Init is called.
            get { return SydaDor.BLL.Instance<Core>.Create(); }
        }

        public Core()
        {

        }

        public void Init()
        {
            // ToOne yields the first match or null, so the insert runs only when no user is named
            // exactly admin; later calls leave an existing admin, including its password,
            // untouched.
            Users u = UserBLL.Instance.Select.Where(it => it.UserName == "admin").ToOne();
            if (u == null)
            {
                u = new Users();
                // Create() runs before the fields are filled, so anything it puts into UserName or
                // Password is overwritten by the next two lines.
                u.Create();
                u.UserName = "admin";
                // The password is stored in the form LicenseManage.Encode produces, not as plain
                // text, so a login check has to compare against that same encoding.
                u.Password = LicenseManage.Encode("123456");
                UserBLL.Instance.Insert(u);
            }
        }

        /// <summary>
        /// 加载车牌省份简称
        /// </summary>
        public List<FontModel> LoadCarNumber()
        {
            // Thirty-one province entries with codes in sequence from BE to BZ and then CA to CI,
            // followed by seven entries with empty Code and Name, so every call returns 38 items
            // in this fixed order.
            List<FontModel> list = new List<FontModel>{
new FontModel{Code="BE",Name = "京"},
            new FontModel{Code="BF",Name = "津"},
            new FontModel{Code="BG",Name = "冀"},
            new FontModel{Code="BH",Name = "晋"},
            new FontModel{Code="BI",Name = "蒙"},
            new FontModel{Code="BJ",Name = "辽"},
            new FontModel{Code="BK",Name = "吉"},
            new FontModel{Code="BL",Name = "黑"},
            new FontModel{Code="BM",Name = "沪"},
            new FontModel{Code="BN",Name = "苏"},
            new FontModel{Code="BO",Name = "浙"},
            new FontModel{Code="BP",Name = "皖"},
            new FontModel{Code="BQ",Name = "闽"},
            new FontModel{Code="BR",Name = "赣"},
            new FontModel{Code="BS",Name = "鲁"},
            new FontModel{Code="BT",Name = "豫"},
            new FontModel{Code="BU",Name = "鄂"},
            new FontModel{Code="BV",Name = "湘"},
            new FontModel{Code="BW",Name = "粤"},
            new FontModel{Code="BX",Name = "桂"},
            new FontModel{Code="BY",Name = "琼"},
            new FontModel{Code="BZ",Name = "渝"},
            new FontModel{Code="CA",Name = "川"},
            new FontModel{Code="CB",Name = "贵"},
            new FontModel{Code="CC",Name = "云"},
            new FontModel{Code="CD",Name = "藏"},
            new FontModel{Code="CE",Name = "陕"},
            new FontModel{Code="CF",Name = "甘"},
            new FontModel{Code="CG",Name = "青"},
            new FontModel{Code="CH",Name = "宁"},
            new FontModel{Code="CI",Name = "新"},
            new FontModel{Code="",Name = ""},
            new FontModel{Code="",Name = ""},
            new FontModel{Code="",Name = ""},
            new FontModel{Code="",Name = ""},
            new FontModel{Code="",Name = ""},
            new FontModel{Code="",Name = ""},
            new FontModel{Code="",Name = ""},};
            return list;
        }


        /// <summary>
        /// 加载车牌数字、字母及特殊字符
        /// </summary>
        public List<FontModel> LoadLetters()
        {
            // Rows 1 to 5 end up with 11, 11, 10, 9 and 1 entries, 42 in all, and list positions
            // follow the add order: row 1 takes indexes 0 to 10, row 2 takes 11 to 21, row 3 takes
            // 22 to 31, row 4 takes 32 to 40 and row 5 takes 41.
            List<FontModel> list = new List<FontModel>();
            // Digits 1 to 9 get a SortCode equal to their value; 0 follows with SortCode 10 so it
            // sorts after 9, and a blank entry with SortCode 11 closes row 1.
            for (int i = 1; i < 10; i++)
            {
                string str = i.ToString();
                FontModel model = new FontModel
                {
                    Code = str,
                    Name = str,
                    SortCode = i,
                    Row = 1
                };
                list.Add(model);
            }
            FontModel m = new FontModel
            {
                Code = "0",
                Name = "0",
                SortCode = 10,
                Row = 1
            };
            list.Add(m);
            FontModel m2 = new FontModel
            {
                Code = "",
                Name = "",
                SortCode = 11,
                Row = 1
            };
            list.Add(m2);

            FontModel m3 = new FontModel
            {
                Code = "I",
                Name = "I",
                Row = 2
            };
            FontModel m4 = new FontModel
            {
                Code = "J",
                Name = "J",
                Row = 2
            };
            FontModel m5 = new FontModel
            {
                Code = "K",
                Name = "K",
                Row = 2
            };
            FontModel m6 = new FontModel
            {
                Code = "L",
                Name = "L",
                Row = 2
            };
            FontModel m7 = new FontModel
            {
                Code = "M",
                Name = "M",
                Row = 2
            };
            FontModel m8 = new FontModel
            {
                Code = "N",
                Name = "N",
                Row = 2
            };
            FontModel m9 = new FontModel
            {
                Code = "P",
                Name = "P",
                Row = 2
            };
            FontModel m11 = new FontModel
            {
                Code = "Q",
                Name = "Q",
                Row = 2
            };
            FontModel m12 = new FontModel
            {
                Code = "R",
                Name = "R",
                Row = 2
            };
            FontModel m13 = new FontModel
            {
                Code = "S",
                Name = "S",
                Row = 2
            };
            // T is the only row 2 entry given a Width (83); the others leave Width unset.
            FontModel m14 = new FontModel
            {
                Code = "T",
                Name = "T",
                Row = 2,
                Width = 83
            };
            list.Add(m3);
            list.Add(m4);
            list.Add(m5);
            list.Add(m6);
            list.Add(m7);
            list.Add(m8);
            list.Add(m9);
            list.Add(m11);
            list.Add(m12);
            list.Add(m13);
            list.Add(m14);

            FontModel m15 = new FontModel
            {
                Code = "U",
                Name = "U",
                Row = 3
            };
            FontModel m16 = new FontModel
            {
                Code = "V",
                Name = "V",
                Row = 3
            };
            FontModel m17 = new FontModel
            {
                Code = "W",
                Name = "W",
                Row = 3
            };
            FontModel m18 = new FontModel
            {
                Code = "X",
                Name = "X",
                Row = 3
            };
            FontModel m19 = new FontModel
            {
                Code = "Y",
                Name = "Y",
                Row = 3
            };
            FontModel m20 = new FontModel
            {
                Code = "Z",
                Name = "Z",
                Row = 3
            };
            FontModel m21 = new FontModel
            {
                Code = "学",
                Name = "学",
                Row = 3
            };
            FontModel m22 = new FontModel
            {
                Code = "警",
                Name = "警",
                Row = 3
            };
            // This blank entry sits between 警 and 挂 in row 3, and 挂 is the only row 3 entry with a
            // Width (113).
            FontModel m34 = new FontModel
            {
                Code = "",
                Name = "",
                Row = 3
            };
            FontModel m23 = new FontModel
            {
                Code = "挂",
                Name = "挂",
                Row = 3,
                Width=113
            };

            list.Add(m15);
            list.Add(m16);
            list.Add(m17);
            list.Add(m18);
            list.Add(m19);
            list.Add(m20);
            list.Add(m21);
            list.Add(m22);
            list.Add(m34);
            list.Add(m23);

            FontModel m24 = new FontModel
            {
                Code = "港",
                Name = "港",
                Row = 4
            };
            FontModel m25 = new FontModel
            {
                Code = "澳",
                Name = "澳",
                Row = 4
            };
            FontModel m26 = new FontModel
            {
                Code = "使",
                Name = "使",
                Row = 4
            };
            FontModel m27 = new FontModel
            {
                Code = "领",
                Name = "领",
                Row = 4
            };
            FontModel m28 = new FontModel
            {
                Code = "临",
                Name = "临",
                Row = 4
            };
            FontModel m29 = new FontModel
            {
                Code = "消",
                Name = "消",
                Row = 4
            };
            FontModel m30 = new FontModel
            {
                Code = "试",
                Name = "试",
                Row = 4
            };
            FontModel m31 = new FontModel
            {
                Code = "民",
                Name = "民",
                Row = 4
            };
            FontModel m32 = new FontModel
            {
                Code = "人",
                Name = "人",
                Row = 4
            };

            list.Add(m24);
            list.Add(m25);
            list.Add(m26);
            list.Add(m27);
            list.Add(m28);
            list.Add(m29);
            list.Add(m30);
            list.Add(m31);
            list.Add(m32);

            // Row 5 holds this single entry, and its Width of 283 is the largest set in this
            // method.
            FontModel m33 = new FontModel
            {
                Code = "继",
                Name = "继",
                Row = 5,
                Width=283
            };
            list.Add(m33);
            return list;
        }

        /// <summary>
        /// Returns a map from each record's F_Id to the face feature computed from its photo.
        /// Records with no readable photo, or whose photo yields IntPtr.Zero, still go into VipList
        /// but get no map entry and keep their previous F_Face.
        /// </summary>
        public Dictionary<string, IntPtr> LoadFeature()
        {
            Dictionary<string, IntPtr> dic = new Dictionary<string, IntPtr>();
            List<Bus_Vip> vips;
            IntPtr feature;
            List<Bus_Vip> dt = new List<Bus_Vip>();
            dic.Clear();
            // Each call queries the records again and recomputes every feature from disk.
            vips = Bus_VipBLL.Instance.Select.Where(it => it.F_Name != string.Empty).ToList();
            // When the query finds nothing, VipList keeps its previous contents and the returned
            // dictionary is empty.
            if (vips?.Count > 0)
            {
                Image img;
                foreach (Bus_Vip item in vips)
                {
                    // F_CarNumber is split on commas, so a value like "A1,B2" gives a two-item
                    // CarNumberList.
                    item.CarNumberList = Utils.SplitToList(item.F_CarNumber, ",");

                    // Photos are found by record id, e.g. F_Id 42 needs PicturePath\42.jpg; when
                    // readFromFile returns null, the feature step is skipped.
                    img = ImageUtil.readFromFile(opt.PicturePath + "\\" + item.F_Id + ".jpg");
                    if (img != null)
                    {
                        feature = img.Feature();
                        if (feature != IntPtr.Zero)
                        {
                            item.F_Face = feature;
                            // Dictionary.Add throws ArgumentException if two records share an
                            // F_Id, which aborts the load before VipList is assigned.
                            dic.Add(item.F_Id, feature);
                        }
                    }
                    dt.Add(item);
                }
                // The list is replaced in one assignment after the loop, so a failure partway
                // through leaves the previous list in place.
                ClientData.VipList = dt;
            }
            return dic;
        }
    }
}
