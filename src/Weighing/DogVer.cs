/*
 * Maps a lock's customer code to an edition and stores the edition name, the outside-lock flag and
 * the allowed languages on the DogInfo. It also picks the StandardVer subclass that supplies
 * button lists and field definitions. After construction, LoadVerData reads the customer code kept
 * encrypted under the HistoryVer registry key and reseeds role permissions through PrivilegeData
 * on every branch. It runs FieldDefinitionCustomData only when a stored code exists and differs
 * from the current one. That method writes field and view settings to the database, then calls
 * InitData, which resets option flags, sets the weighing mode per edition and saves the shared
 * SysOptions.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Dynamic;
using ArxOne.MrAdvice.Annotation;
using System.IO;
using System.Web;
using System.Linq;
using Aliyun.OSS;
using Weighing.BLL;
using Weighing.Entity;
using Weighing.Comm;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Runtime.Caching;

namespace Weighing
{
    /// <summary>
    /// 加密锁
    /// </summary>
    public class DogVer
    {
        /// <summary>
        /// 加密锁型号
        /// </summary>
        protected DogVerType dogVerType { get; set; }
        /// <summary>
        /// Edition object chosen in the constructor; PrivilegeData reads its button lists and
        /// FieldDefinitionCustomData reads its field and view lists, so it must be set before
        /// LoadVerData runs.
        /// </summary>
        protected StandardVer ver { get; set; }

        /// <summary>
        /// Shared singleton settings object; InitData changes its flags in memory and then persists
        /// all of them in one SaveAllOptions call.
        /// </summary>
        private readonly SysOptions options = SysOptions.Instance;

        /// <summary>
        /// 锁信息属性
        /// </summary>
        protected DogInfo CurrentDogInfo { get; }

        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <param name="dogInfo"></param>
        public DogVer(DogInfo dogInfo)
        {
            // Assigned before the null check so the property holds whatever was passed, even null;
            // on null the method returns early and ver and dogVerType stay unset.
            CurrentDogInfo = dogInfo;
            if (dogInfo == null) { LogHelper.Trace("dogInfo为空"); return; }
            switch (dogInfo.Customer)
            {
                case "00":
                    // Each branch writes the edition to both the DogInfo and this object, so
                    // callers holding the DogInfo see the same edition that InitData later
                    // switches on.
                    dogInfo.dogVerType = dogVerType = DogVerType.Standard;
                    dogInfo.DogVerName = "标准版";
                    dogInfo.IsOutSide = false;
                    dogInfo.AddLangVer(LanguageVer.自定义);
                    ver = new StandardVer(DogVerType.Standard);
                    LogHelper.Trace("创建标准版");
                    break;
                case "01":
                    dogInfo.dogVerType = dogVerType = DogVerType.Auto;
                    dogInfo.DogVerName = "进出车辆已定";
                    dogInfo.IsOutSide = false;
                    dogInfo.AddLangVer(LanguageVer.自定义);
                    ver = new AutoVer(DogVerType.Auto);
                    LogHelper.Trace("创建进出车辆已定");
                    break;
                case "02":
                    dogInfo.dogVerType = dogVerType = DogVerType.Overload;
                    dogInfo.DogVerName = "超限超载版";
                    dogInfo.IsOutSide = false;
                    dogInfo.AddLangVer(LanguageVer.中文);
                    ver = new OverloadVer(DogVerType.Overload);
                    LogHelper.Trace("创建超限超载版");
                    break;
                case "03":
                    dogInfo.dogVerType = dogVerType = DogVerType.Card;
                    dogInfo.DogVerName = "刷卡无人值守版";
                    dogInfo.IsOutSide = false;
                    dogInfo.AddLangVer(LanguageVer.自定义);
                    ver = new CardVer(DogVerType.Card);
                    LogHelper.Trace("创建刷卡无人值守版");
                    break;
                // The "zl" code reuses CardVer but with its own DogVerType, and InitData has no
                // case for that type, so AutoMode is left as it was.
                case "zl":
                    dogInfo.dogVerType = dogVerType = DogVerType.中粮定制2023;
                    dogInfo.DogVerName = "中粮定制2023";
                    dogInfo.IsOutSide = false;
                    dogInfo.AddLangVer(LanguageVer.自定义);
                    ver = new CardVer(DogVerType.中粮定制2023);
                    LogHelper.Trace("中粮定制2023");
                    break;
                default:
                    // Any code not matched above counts as an outside lock; the edition is then
                    // chosen from IsOutSideAuto and OutSizeDogVerType rather than from the code
                    // itself.
                    dogInfo.IsOutSide = true;
                    // Per the existing note, this all-zero code means no lock is fitted; it is
                    // flagged as IsNoEncryptionPlate and given Chinese before the usual edition
                    // choice.
                    if (dogInfo.Customer == "00000000")//无限制，客户没装锁时使用
                    {
                        dogInfo.IsNoEncryptionPlate = true;
                        dogInfo.AddLangVer(LanguageVer.中文);
                    }
                    // Auto or Overload is used only when IsOutSideAuto is set and the outside type
                    // matches; every other combination falls through to Standard.
                    if (dogInfo.IsOutSideAuto && dogInfo.OutSizeDogVerType == DogVerType.Auto)
                    {
                        dogInfo.dogVerType = dogVerType = DogVerType.Auto;
                        dogInfo.DogVerName = "进出车辆已定";
                        dogInfo.AddLangVer(LanguageVer.中文);
                        ver = new AutoVer(DogVerType.Auto);
                        LogHelper.Trace("创建锁外进出车辆已定");
                    }
                    else if (dogInfo.IsOutSideAuto && dogInfo.OutSizeDogVerType == DogVerType.Overload)
                    {
                        dogInfo.dogVerType = dogVerType = DogVerType.Overload;
                        dogInfo.DogVerName = "超限超载版";
                        dogInfo.AddLangVer(LanguageVer.中文);
                        ver = new OverloadVer(DogVerType.Overload);
                        LogHelper.Trace("创建锁外超限超载版");
                    }
                    else
                    {
                        dogInfo.dogVerType = dogVerType = DogVerType.Standard;
                        dogInfo.DogVerName = "标准版";
                        dogInfo.AddLangVer(LanguageVer.中文);
                        ver = new StandardVer(DogVerType.Standard);
                        LogHelper.Trace("创建标准版");
                    }
                    // The language list is read from the Attr of UserLoginManager.CurrentDogInfo,
                    // not from the dogInfo parameter, so that object must already be populated
                    // when an outside lock is constructed.
                    string strallowAppVersion = StaticClass.UnHex(UserLoginManager.CurrentDogInfo.Attr, "YOUR_UNHEX_KEY");
                    // The first 8 characters of the decoded text are skipped; only the remainder
                    // encodes languages.
                    if (strallowAppVersion.Length > 8)
                    {
                        string strVol = strallowAppVersion.Substring(8, strallowAppVersion.Length - 8);
                        // The remainder is consumed in 2-character chunks; for example, a
                        // 12-character decoded string leaves 4 characters, which become two
                        // chunks, and each chunk is added only if Enum.TryParse accepts it as a
                        // LanguageVer.
                        int tmp = 2;
                        while (strVol.Length > 0)
                        {
                            string str = strVol.Substring(0, tmp);
                            strVol = strVol.Substring(tmp, strVol.Length - tmp);
                            LanguageVer type;
                            if (Enum.TryParse(str, out type))
                            {
                                dogInfo.AddLangVer(type);
                            }
                        }
                    }
                    // Guarantees at least one language: if nothing was added above or earlier,
                    // Chinese becomes the default.
                    if (dogInfo.LangVerList.Count() == 0)
                    {
                        dogInfo.AddLangVer(LanguageVer.中文);
                    }
                    // These specific customer codes receive a fixed extra language set on top of
                    // whatever the Attr string produced.
                    switch (dogInfo.Customer)
                    {
                        case "11111111":
                            dogInfo.AddLangVer(LanguageVer.中文);
                            dogInfo.AddLangVer(LanguageVer.英文);
                            break;
                        case "27730912":
                        case "27737530":
                            dogInfo.AddLangVer(LanguageVer.中文);
                            dogInfo.AddLangVer(LanguageVer.英文);
                            dogInfo.AddLangVer(LanguageVer.乙方语言);
                            break;
                        case "49342978":
                            dogInfo.AddLangVer(LanguageVer.中文);
                            dogInfo.AddLangVer(LanguageVer.英文);
                            dogInfo.AddLangVer(LanguageVer.蒙古语);
                            break;
                        default:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 处理信息
        /// </summary>
        [Execute]
        public void LoadVerData()
        {
            // CreateSubKey opens the key if it exists or creates it, so this path both reads the
            // previous customer code and stores the new one.
            var regeditUser = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\HistoryVer");

            if (regeditUser == null)
            {
                LogHelper.Trace("首次加载系统");
                PrivilegeData(ver);
                LogHelper.Trace("处理字段定制");
                FieldDefinitionCustomData(ver);

            }
            else
            {
                var hostValue = regeditUser.GetValue("CreationTime");
                string CreateTime = string.Empty;
                if (hostValue != null)
                {
                    CreateTime = LicenseManage.DESDeCode(hostValue.ToString());
                }
                // Field customization is reapplied only when a customer code was stored and it
                // differs from the current lock. A missing or empty stored value, or an unchanged
                // code, leads to the permission-only branch.
                if (CurrentDogInfo.Customer != CreateTime && CreateTime != string.Empty)
                {
                    LogHelper.Trace("首次加载系统");
                    PrivilegeData(ver);
                    LogHelper.Trace("处理字段定制");
                    FieldDefinitionCustomData(ver);
                }
                else
                {
                    LogHelper.Trace("首次加载系统");
                    PrivilegeData(ver);
                }
            }
            // The current customer code is written back encrypted, so the next start compares
            // against this lock.
            string strCustomer = LicenseManage.DESEnCode(CurrentDogInfo.Customer);
            regeditUser.SetValue("CreationTime", strCustomer);
            // UpdateTime is written only once, on the first run that finds it absent, and later
            // runs leave it unchanged.
            if (regeditUser.GetValue("UpdateTime") == null)
            {
                //初始化更新时间
                regeditUser.SetValue("UpdateTime", LicenseManage.DESEnCode(DateTime.Now.ToString("yyyy-MM-dd")));
            }
        }

        /// <summary>
        /// 权限
        /// </summary>
        /// <param name="ver"></param>
        public void PrivilegeData(StandardVer ver)
        {
            LogHelper.Trace("处理权限数据");
            // Seeds the privilege and button definitions first, so the button list loaded next can
            // be matched against the edition's button names.
            new PrivilegeData().AddPrivilegeData();
            //按钮
            var funcButtons = FunctionButtonBLL.Instance.GetList();
            LogHelper.Trace("创建系统管理员");
            LogHelper.Trace("处理角色");
            // Ensures a SYSTEM user exists; every role is then linked to this user below, so it
            // ends up holding all roles.
            var user = UsersBLL.Instance.Get(x => x.UserName == "SYSTEM");
            if (user == null)
            {
                user = new UsersEntity
                {
                    UserName = "SYSTEM",
                    Password = LicenseManage.Encode("CHANGE_ME")
                };
                UsersBLL.Instance.Save(user);
            }
            // Existing role-button links are loaded once for all roles, and the lookup below
            // matches on ButtonId alone, so a button already linked to any role is not linked
            // again.
            var roleIdList = RoleButtonBLL.Instance.GetList();
            var roleList = RoleBLL.Instance.GetList();
            List<RoleButtonEntity> roleButtonList = new List<RoleButtonEntity>();
            foreach (var item in roleList)
            {
                LogHelper.Trace(item.RoleName + ":开始处理用户角色");
                //用户角色关系
                var userRole = UserRoleBLL.Instance.Get(x => x.UserId == user.UserID && x.RoleId == item.Id);
                if (userRole == null)
                {
                    userRole = new UserRoleEntity();
                    userRole.RoleId = item.Id;
                    userRole.UserId = user.UserID;
                    userRole.Updator = "系统初始化角色：" + item.RoleName;
                    userRole.UpdateTime = DateTime.Now;
                    UserRoleBLL.Instance.Save(userRole);
                }
                var functions = ver.WeighingButtonString;
                // Administrator roles get the management button list and have their stored links
                // deleted. Clearing roleIdList means every management button is re-added, and
                // later roles in the loop also see no existing links.
                if ((item.RoleName == "系统管理员" || item.RoleName == "管理员"))
                {
                    functions = ver.ManageButtonString;
                    UserLoginManager.ManageButtonString = ver.ManageButtonString;
                    //清除当前的权限
                    roleIdList = new List<RoleButtonEntity>();
                    RoleButtonBLL.Instance.Delete(x => x.RoleId == item.Id);

                }
                else if (!options.InitWeighingRole)
                {
                    functions = new List<string>();
                }
                //按钮角色关系
                foreach (var strFunc in functions)
                {
                    // Edition button names are matched to FunctionButton rows by the Icon column;
                    // names with no matching row are skipped silently.
                    var funcButton = funcButtons.FirstOrDefault(x => x.Icon == strFunc);
                    if(funcButton != null)
                    {
                        var roleIdbtn = roleIdList.FirstOrDefault(x => x.ButtonId == funcButton.Id);
                        if (roleIdbtn == null)
                        {
                            roleIdbtn = new RoleButtonEntity();
                            roleIdbtn.Create();
                            roleIdbtn.RoleId = item.Id;
                            roleIdbtn.ButtonId = funcButton.Id;
                            roleIdbtn.Updator = "系统初始化权限" + item.RoleName;
                            roleIdbtn.UpdateTime = DateTime.Now;
                            roleButtonList.Add(roleIdbtn);
                        }
                    }
                }
                // New links are inserted in one batch per role, and the list is then replaced so
                // the next role starts empty.
                if(roleButtonList.Count > 0) 
                {
                    RoleButtonBLL.Instance.InsertByList(roleButtonList);
                    roleButtonList = new List<RoleButtonEntity>();
                }
                LogHelper.Trace(item.RoleName + ":用户角色处理完成");
            }
        }
        /// <summary>
        /// 字段显示
        /// </summary>
        /// <param name="ver"></param>
        [Execute]
        private void FieldDefinitionCustomData(StandardVer ver)
        {
            string strSQL = string.Empty;
            string strFields = string.Empty;
            Dictionary<string, object> updateParam = new Dictionary<string, object>();
            var FieldDefinitionList = ver.FieldDefinitionList;
            LogHelper.Trace("处理字段定制:");
            foreach (FieldDefinitionEntity item in FieldDefinitionList)
            {
                updateParam = new Dictionary<string, object>();
                // is_dispaly is stored as the text "true" or "false", while the other values are
                // passed through unchanged.
                updateParam[nameof(FieldDefinitionEntity.is_dispaly)] = item.is_dispaly ? "true" : "false";
                updateParam[nameof(FieldDefinitionEntity.is_UsingFormula)] = item.is_UsingFormula;
                updateParam[nameof(FieldDefinitionEntity.Formula)] = item.Formula;
                updateParam[nameof(FieldDefinitionEntity.AssociatedField)] = item.AssociatedField;
                updateParam[nameof(FieldDefinitionEntity.SynchronizationUpdate)] = item.SynchronizationUpdate;
                updateParam[nameof(FieldDefinitionEntity.MinValue)] = item.MinValue;
                updateParam[nameof(FieldDefinitionEntity.MaxValue)] = item.MaxValue;
                updateParam[nameof(FieldDefinitionEntity.Ficyvirensname)] = item.Ficyvirensname;
                updateParam[nameof(FieldDefinitionEntity.forderid)] = item.forderid;
                updateParam[nameof(FieldDefinitionEntity.defaultValue)] = item.defaultValue;
                // Each edition field updates the existing row with the same FieldName; rows are
                // updated only, never inserted.
                FieldDefinitionBLL.Instance.Update(updateParam, x => x.FieldName == item.FieldName, string.Empty);
            }

            // Each name gets a "!" suffix and the names are joined with "/"; for example, fields A
            // and B give the single literal 'A!/B!' inside the IN clause.
            var strfielsList = from v in FieldDefinitionList
                               select v.FieldName + "!";
            strFields = string.Join("/", strfielsList);
            strSQL = string.Format("UPDATE C_SPIELD_DEFINITION SET BDISPLAY = 1 WHERE Fieldname IN ('{0}')", strFields);
            FieldDefinitionBLL.Instance.Execute(strSQL);
            LogHelper.Trace("处理字段定制完成:");

            var ViewFieldList = ver.ShowFieldsViewList;
            LogHelper.Trace("处理记录定制:");
            // View rows are matched by FieldsName and get their ShowFlag, as text, and
            // DisplayOrder from the edition.
            foreach (ShowFieldsViewEntity item in ViewFieldList)
            {
                updateParam = new Dictionary<string, object>();
                updateParam[nameof(ShowFieldsViewEntity.ShowFlag)] = item.ShowFlag ? "true" : "false";
                updateParam[nameof(ShowFieldsViewEntity.DisplayOrder)] = item.DisplayOrder;
                ShowFieldsViewBLL.Instance.Update(updateParam, x => x.FieldsName == item.FieldsName, string.Empty);
            }

            // Uses the same "name!" and "/" joining as the field list before updating
            // m_posi_Views.
            var strViewFieldsList = from v in ViewFieldList
                                    select v.FieldsName + "!";
            strFields = string.Join("/", strViewFieldsList);
            strSQL = string.Format("UPDATE m_posi_Views SET is_Hide = 1 WHERE Fieldname IN ('{0}')", strFields);
            ShowFieldsViewBLL.Instance.Execute(strSQL);
            LogHelper.Trace("处理记录定制完成:");
            // Option initialization runs only after field customization, so it happens only on the
            // branch of LoadVerData that reapplies customization.
            InitData(dogVerType);
        }


        /// <summary>
        /// 处理初始数据
        /// </summary>
        /// <param name="dogVerType"></param>
        protected void InitData(DogVerType dogVerType)
        {
            // All upload and download related flags are switched off for every edition before the
            // edition-specific settings below.
            options.DordadorEnable = false;
            options.DordadorReUpload = false;
            options.DordadorUpLoadData = false;
            options.DordadorUpLoadPicture = false;
            options.DordadorUpLoadVideo = false;
            options.DordadorUpLoadData = false;
            options.DordadorUpLoadPicture = false;
            options.DordadorUpLoadVideo = false;
            options.DownLoadOrder = false;
            options.ReadCardOnSignal = false;
            //自动版需要初始化称重模式 方便查看实时数据
            switch (dogVerType)
            {
                case DogVerType.Standard:
                    options.AutoMode = 1;
                    break;
                case DogVerType.Auto:
                    options.AutoMode = 2;
                    break;

                case DogVerType.Card:
                    options.AutoMode = 2;
                    // The card edition also resets communication port 1 through a stored procedure
                    // so it can talk to the card reader.
                    InitCommPort(1);//刷卡无人值守--连接读卡器
                    break;
                case DogVerType.Overload:
                    options.AutoMode = 2;
                    options.Weighingmode = 3;
                    // The weight-limit alarm presets are cleared with Delete(0) and then refilled
                    // with five fixed bands, each pairing a weight range with a limit value.
                    PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.限重报警);
                    presetInfoBLL.Delete(0);
                    presetInfoBLL.Insert(new PresetInfoEntity { ID = 1, Field1 = "0-3000kg", Field2 = "2000kg" });
                    presetInfoBLL.Insert(new PresetInfoEntity { ID = 2, Field1 = "3000-6000kg", Field2 = "5000kg" });
                    presetInfoBLL.Insert(new PresetInfoEntity { ID = 3, Field1 = "6000-10000kg", Field2 = "7000kg" });
                    presetInfoBLL.Insert(new PresetInfoEntity { ID = 4, Field1 = "10000-20000kg", Field2 = "18000kg" });
                    presetInfoBLL.Insert(new PresetInfoEntity { ID = 5, Field1 = "大于20000kg", Field2 = "20000kg" });
                    break;
            }
            // Saves every option at once, including those changed above, so the in-memory
            // singleton and the stored settings match.
            OptionsHelper.SaveAllOptions(options);
            LogHelper.Trace("初始化参数配置成功");
        }
        /// <summary>
        /// 初始化通讯口-根据类型进行修改通讯参数
        /// </summary>
        /// <param name="id"></param>
        protected void InitCommPort(int id)
        {
            // Passes the port id as the only argument to the sp_CommPort_Init stored procedure;
            // the procedure sets the port's parameters.
            CommPortBLL.Instance.Execute("sp_CommPort_Init", new object[] { id });

        }
    }
}
