/*
 * Uploads saved weighing records to a remote HTTP API and registers custom field labels, dropdowns
 * and district presets for the weighing screens. After a save, ProcessAfterSaving starts a
 * background task that calls UploadWeightData. That method loads the record, adds the configured
 * key id and secret, posts it as JSON through PostWbData, and stores an upload state taken from
 * the reply. ReUpload first resets error states through resetReuploadErrState, which runs at most
 * once per 300 seconds, then sends each serial number returned by GetZcUploadSerialNumbers down
 * the same path. InitUI calls LoadCustLang, which pushes texts to MultiLanguage and
 * FieldDefinitionBLL and seeds SourceDistrict presets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.ElleBex
{
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377FE8D", "示例称重平台", IsPublic = true)]
    public partial class ElleBex : CustomizerBase
    {
        /// <summary>
        /// Set from a string-table entry and can be overridden through the ApiDomain option;
        /// PostWbData trims '/' from both ends before appending the upload path.
        /// </summary>
        string apiDomain = az.sf(333070915);
        /// <summary>
        /// Path appended to the trimmed domain; it is readonly and exposed only through the
        /// getter-only ApiUploadWbData.
        /// </summary>
        readonly string apiUploadWbData = az.sf(333170142);
        private string _ApiKeyId;
        static ElleBex _Instance = null;
        string _ApiSecrect;
        readonly weight_informationBLL wbBll = weight_informationBLL.Instance;
        /// <summary>
        /// Holds default(DateTime) until the first reset, so the first ReUpload call always passes
        /// the 300-second check.
        /// </summary>
        DateTime lastReuploadErrTime;

        private ElleBex()
        {
        }
        public static readonly object _lock = new object();
        /// <summary>
        /// Double-checked lock: the outer null test skips locking once the instance exists, and the
        /// inner test stops two threads that both saw null from each building one.
        /// </summary>
        public static ElleBex Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (_lock)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new ElleBex();
                        }
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Copied into every WbData before posting; PostWbData sends nothing while this is blank.
        /// </summary>
        [Option("SZCityIoTKeyId")]
        public string ApiKeyId
        {
            get
            {
                return _ApiKeyId;
            }
            set
            {
                _ApiKeyId = value;
            }
        }
        /// <summary>
        /// Sent in the request body but replaced with "***" in the trace log; PostWbData sends
        /// nothing while this is blank.
        /// </summary>
        [Option("SZCityIoTSecrect")]
        public string ApiSecrect
        {
            get
            {
                return _ApiSecrect;
            }
            set
            {
                _ApiSecrect = value;
            }
        }

        /// <summary>
        /// A blank domain makes PostWbData return null, which UploadWeightData records as NoAnswer.
        /// </summary>
        [Option("SZCityIoTDomain")]
        public string ApiDomain
        {
            get
            {
                return apiDomain;
            }
            set
            {
                apiDomain = value;
            }
        }

        public string ApiUploadWbData
        {
            get
            {
                return apiUploadWbData;
            }
        }

        /// <summary>
        /// Returns true whatever LoadCustLang reports, including when it failed and logged an
        /// error.
        /// </summary>
        public override bool InitUI()
        {
            LoadCustLang();
            return true;
        }

        /// <summary>
        /// The upload runs on a thread-pool task, so the save returns at once with a null response,
        /// before the upload state is known.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                UploadWeightData(serialNumber);
            });
            return null;
        }

        public override void ReUpload()
        {
            try
            {
                // Runs before the query, so any states it resets have already changed when the
                // serial numbers are read.
                resetReuploadErrState();
                var sns = wbBll.GetZcUploadSerialNumbers(100, true, false);
                if (sns != null && sns.Count() > 0)
                {
                    TraceLog(string.Format(az.sf(333071069), sns?.Count()));
                }
                // Uploads run one after another on the calling thread; UploadWeightData catches
                // errors after loading the record, so one failed post does not stop the loop.
                foreach (var sn in sns)
                {
                    UploadWeightData(sn);
                }
            }
            catch (Exception ex)
            {
                ErrorLog(CustomizerName + az.sf(333113631) + ex.Message);
            }
        }

        public void UploadWeightData(string sn)
        {
            var wb = wbBll.GetModelByNo(sn);
            // A missing record, or a net weight of 0 or less, is skipped with no state change.
            if (wb != null && wb.net_weight > 0)
            {
                try
                {
                    var data = wb.ToWbData();
                    data.keyId = ApiKeyId;
                    data.secret = ApiSecrect;
                    var result = PostWbData(data);
                    // There are three outcomes. A reply whose code is 200 gives Success. A reply
                    // with any other code, such as 500, gives Rejected. An empty reply, or one
                    // that deserializes to null, gives NoAnswer.
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        var resp = JsonExt.DeserializeObject<Response>(result);
                        if (resp != null)
                        {
                            if (resp.code == 200)
                            {
                                TraceLog(sn + az.sf(333103521));
                                SetZcUploadState(sn, ThirdUploadState.Success);
                            }
                            else
                            {
                                TraceLog(sn + az.sf(333170107));
                                SetZcUploadState(sn, ThirdUploadState.Rejected);
                            }
                        }
                        else
                        {
                            TraceLog(sn + az.sf(333103521));
                            SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                        }
                    }
                    else
                    {
                        TraceLog(sn + az.sf(333103521));
                        SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                    }
                }
                catch (Exception ex)
                {
                    // Failures in conversion, posting or parsing are only logged and no state is
                    // set, so the record keeps its earlier state for a later ReUpload.
                    ErrorLog(sn + az.sf(333170056) + ex.Message);
                }
            }
        }

        string PostWbData(WbData data)
        {
            // Stays null when any guard fails, and UploadWeightData then treats the result as
            // NoAnswer.
            string respText = null;
            if (data != null && !string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiKeyId) && !string.IsNullOrWhiteSpace(ApiSecrect))
            {
                // Trim removes slashes at both ends of the domain, so a trailing '/' in the
                // configured value does not double up with the appended path.
                var url = ApiDomain.Trim(new[] { '/' }) + ApiUploadWbData;
                var body = data.SerializeObject(false, az.sf(333105490));
                respText = HttpHelper.PostText(url, body, HttpContentType.app_json, null, null);
                // Only the logged copy is masked; the body already sent still carries the real
                // secret.
                var logBody = string.IsNullOrEmpty(data.secret) ? body : body.Replace(data.secret, "***");
                TraceLog(az.sf(333170680) + url + az.sf(333102103) + logBody + az.sf(333105649) + respText);
            }
            return respText;
        }

        private void resetReuploadErrState()
        {
            // For example, a reset at 10:00:00 blocks calls at 10:03:00 and at exactly 10:05:00.
            // The next call after 10:05:00 runs, because the check needs more than 300 seconds.
            if ((DateTime.Now - lastReuploadErrTime).TotalSeconds > 300)
            {
                var count = wbBll.ResetErrorZcUploadState();
                if (count > 0)
                {
                    TraceLog(string.Format(az.sf(333116135), count));
                }
                // The time is stored even when nothing was reset, so the 300-second throttle
                // applies either way.
                lastReuploadErrTime = DateTime.Now;
            }
        }

        #region 多语言读取使用
        /// <summary>
        /// Returns true only when SetDisplayFields reports a positive count; any exception is
        /// logged and gives false.
        /// </summary>
        private bool LoadCustLang()
        {
            var ret = false;
            try
            {
                // Each pair goes to the language table and, through ToFieldDefinition, becomes a
                // field definition.
                var texts = new Dictionary<string, string>()
                {
                    {az.sf(333109213),az.sf(333170069)},
                    {az.sf(333109161),az.sf(333169786)},
                    {az.sf(333109157),az.sf(333169743)},
                    {az.sf(333109168),az.sf(333169756)},
                    {az.sf(333108479),az.sf(333169697)},
                    {az.sf(333108426),az.sf(333169718)},
                    {az.sf(333109123),az.sf(333169671)},
                    {az.sf(333109150),az.sf(333169684)},
                    {az.sf(333107016),az.sf(333169893)},
                    {az.sf(333107035),az.sf(333169866)},
                };

                MultiLanguage.Instance.UpdateCustLang(texts);

                var fieldBll = FieldDefinitionBLL.Instance;
                var fields = texts.Select(ToFieldDefinition).ToList();
                // The count is taken before the two dropdown entries below are appended, so those
                // entries reach only SetDropDownList and SetRequiredFields.
                var count = fieldBll.SetDisplayFields(fields);
                fields.Add(new FieldDefinitionEntity
                {
                    FieldName = az.sf(333109213),
                    is_dispaly = true,
                    AssociatedField = az.sf(333169887),
                    IsDropdown = true,
                    is_required = true
                });
                // Its SynchronizationUpdate names the first dropdown entry's field.
                fields.Add(new FieldDefinitionEntity
                {
                    FieldName = az.sf(333109161),
                    is_dispaly = true,
                    AssociatedField = az.sf(333169829),
                    SynchronizationUpdate = az.sf(333109213),
                    IsDropdown = true,
                    is_required = true
                });
                fieldBll.SetDropDownList(fields);
                fieldBll.SetRequiredFields(fields.Where(IsRequiredField));

                var presetBll = new PresetInfoBLL(PresetType.SourceDistrict);
                // Seeding happens only when no SourceDistrict presets exist, so existing presets
                // are never replaced.
                if (presetBll.GetList().Count() < 1)
                {
                    var presets = new Dictionary<string, string>()
                    {
                        {string.Empty, string.Empty},
                        {az.sf(333105484),az.sf(333169795)},
                        {az.sf(333105499),az.sf(333169820)},
                        {az.sf(333170541),az.sf(333170532)},
                        {az.sf(333170549),az.sf(333170508)},
                        {az.sf(333170525),az.sf(333108815)},
                        {az.sf(333170516),az.sf(333170467)},
                        {az.sf(333170488),az.sf(333170487)},
                        {az.sf(333170432),az.sf(333170463)},
                    }.Select(ToPresetInfo).ToList();
                    presetBll.InsertByList(presets);
                }

                ret = count > 0;
                // The field box is refreshed only when display fields changed, and is skipped when
                // IMain is null.
                if (ret)
                {
                    IMain?.RefreshFieldBox();
                }
            }
            catch (Exception ex)
            {
                ErrorLog(az.sf(333170670) + ex.Message);
            }
            return ret;
        }
        #endregion
    }
}
