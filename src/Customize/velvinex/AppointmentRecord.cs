/*
 * Carries one visitor appointment record, with a private backing field and a plain get/set
 * property for each value. No property validates or converts anything, so whatever is assigned is
 * stored as is. Optional numbers and times are nullable, so a missing value stays null instead of
 * becoming 0 or DateTime.MinValue. The constructor pre-fills only the extension object and the
 * privilege group list. Several values share names with AppointmentEntity columns, but their types
 * differ in places, such as visitorStatus, which is int? here and a plain int there.
 */
using Weighing.Entity;
using System;
using System.Collections.Generic;
using Customize.VelbeTra;

namespace Customize.velvinex
{

    /// <summary>
    ///轻访客系统返回的访客预约信息
    ///
    ///我们只关注其中访客预约相关信息，其中createBy?dateType?knockStatus?visitorType字段作废
    /// </summary>
    public class AppointmentRecord
    {
        private string _invoiceId;

        private string _invoiceNo;

        /// <summary>
        /// Null means no leave time was supplied, and the same holds for the other DateTime?
        /// fields.
        /// </summary>
        private DateTime? _leaveTime;

        private DateTime? _visitTime;

        private string _receptionistId;

        private string _receptionistName;

        private string _visitPurposeId;

        private string _visitPurpose;

        private string _visitPurposeRemark;

        private string _deptId;

        private string _deptName;

        private string _campusId;

        private string _campusName;

        private string _visitorTypeId;

        private string _visitorTypeName;

        /// <summary>
        /// Nullable, so an absent flow type stays distinct from 0, which the property's summary
        /// lists as a real category.
        /// </summary>
        private int? _formTypeId;

        private string _faceUrl;

        private string _certPicUrl;

        private string _cardNo;

        private int? _visitorNum;

        private string _registerPlace;

        private int? _appointmentType;

        private string _designatedResources;

        private List<string> _privilegeGroupNames;

        private string _tempCardNo;

        /// <summary>
        /// Typed as object, so its shape is whatever was assigned, and reading it needs a cast or
        /// inspection. The same holds for _signOutInfoMap and _visitorExtensions.
        /// </summary>
        private object _signInInfoMap;

        private object _signOutInfoMap;

        private int? _invoicesStatus;

        /// <summary>
        /// A plain bool, so a record where no value was supplied reads false, unlike the nullable
        /// fields around it.
        /// </summary>
        private bool _companion;

        private DateTime? _beginTime;

        private DateTime? _finishTime;

        private string _visitorId;

        private string _phoneNo;

        private string _visitorName;

        private int? _gender;

        private string _plateNo;

        private string _certificateNo;

        private string _visitorWorkUnit;

        private int? _visitorStatus;

        private int? _certificateType;

        private string _appointmentCode;

        private string _QRCode;

        private ExtensionModel _extensions;

        private object _visitorExtensions;

        public AppointmentRecord()
        {
            // Starts with a fresh ExtensionModel so extensions is not null on a new record.
            // Assigning null through the setter removes that guarantee.
            _extensions = new ExtensionModel();
            // An empty list lets callers add to or enumerate privilegeGroupNames without a null
            // check, until something assigns null.
            this._privilegeGroupNames = new List<string>() { };
        }

        /// <summary>
        /// ouid
        /// </summary>
        public string invoiceId
        {
            // invoiceId and invoiceNo are separate values even though their summaries read alike.
            get => _invoiceId;
            set => _invoiceId = value;
        }

        /// <summary>
        /// ouId
        /// </summary>
        public string invoiceNo
        {
            get => _invoiceNo;
            set => _invoiceNo = value;
        }

        /// <summary>
        /// 离开时间
        /// </summary>
        public DateTime? leaveTime
        {
            get => _leaveTime;
            set => _leaveTime = value;
        }

        /// <summary>
        /// 拜访时间
        /// </summary>
        public DateTime? visitTime
        {
            // visitTime, beginTime and finishTime are separate nullable times, and nothing here
            // ties them together or orders them.
            get => _visitTime;
            set => _visitTime = value;
        }

        /// <summary>
        /// 接待人ID
        /// </summary>
        public string receptionistId
        {
            get => _receptionistId;
            set => _receptionistId = value;
        }

        /// <summary>
        /// 接待人姓名
        /// </summary>
        public string receptionistName
        {
            get => _receptionistName;
            set => _receptionistName = value;
        }

        /// <summary>
        /// 访问目的
        /// </summary>
        public string visitPurposeId
        {
            get => _visitPurposeId;
            set => _visitPurposeId = value;
        }

        /// <summary>
        /// 访问目的
        /// </summary>
        public string visitPurpose
        {
            get => _visitPurpose;
            set => _visitPurpose = value;
        }

        /// <summary>
        /// 来访事由
        /// </summary>
        public string visitPurposeRemark
        {
            get => _visitPurposeRemark;
            set => _visitPurposeRemark = value;
        }

        /// <summary>
        /// 受访部门
        /// </summary>
        public string deptId
        {
            get => _deptId;
            set => _deptId = value;
        }

        /// <summary>
        /// 受访部门名称
        /// </summary>
        public string deptName
        {
            get => _deptName;
            set => _deptName = value;
        }

        /// <summary>
        /// 园区ID
        /// </summary>
        public string campusId
        {
            get => _campusId;
            set => _campusId = value;
        }

        /// <summary>
        /// 园区名称
        /// </summary>
        public string campusName
        {
            get => _campusName;
            set => _campusName = value;
        }

        /// <summary>
        /// 访客类型ID
        /// </summary>
        public string visitorTypeId
        {
            get => _visitorTypeId;
            set => _visitorTypeId = value;
        }

        /// <summary>
        /// 访客类型
        /// </summary>
        public string visitorTypeName
        {
            get => _visitorTypeName;
            set => _visitorTypeName = value;
        }

        /// <summary>
        /// 客流类型:0-访客 1-员工 2-施工 3-其它
        /// </summary>
        public int? formTypeId
        {
            get => _formTypeId;
            set => _formTypeId = value;
        }

        /// <summary>
        /// 扫脸正照
        /// </summary>
        public string faceUrl
        {
            get => _faceUrl;
            set => _faceUrl = value;
        }

        /// <summary>
        /// 证件照
        /// </summary>
        public string certPicUrl
        {
            get => _certPicUrl;
            set => _certPicUrl = value;
        }

        /// <summary>
        /// 绑定卡号
        /// </summary>
        public string cardNo
        {
            get => _cardNo;
            set => _cardNo = value;
        }

        /// <summary>
        /// 访客数量
        /// </summary>
        public int? visitorNum
        {
            // Nullable, so a record without a count gives null rather than 0, and any arithmetic
            // on it has to handle null first.
            get => _visitorNum;
            set => _visitorNum = value;
        }

        /// <summary>
        /// 报备人录入来源
        /// </summary>
        public string registerPlace
        {
            get => _registerPlace;
            set => _registerPlace = value;
        }

        /// <summary>
        /// 审批类型
        /// </summary>
        public int? appointmentType
        {
            get => _appointmentType;
            set => _appointmentType = value;
        }

        /// <summary>
        /// 是否有指定地点(0-否,1-是)
        /// </summary>
        public string designatedResources
        {
            // Stored as a string although the summary gives 0 and 1, so checks must compare text
            // such as "1", not numbers.
            get => _designatedResources;
            set => _designatedResources = value;
        }

        /// <summary>
        /// 分配的权限组名称
        /// </summary>
        public List<string> privilegeGroupNames
        {
            // The setter stores the list reference it is given, so that list is shared with
            // whoever passed it in rather than copied.
            get => _privilegeGroupNames;
            set => _privilegeGroupNames = value;
        }

        /// <summary>
        /// 临时卡号
        /// </summary>
        public string tempCardNo
        {
            // Separate from cardNo. Both are plain strings, and no link between them is checked.
            get => _tempCardNo;
            set => _tempCardNo = value;
        }

        /// <summary>
        /// 访客进入信息
        /// </summary>
        public object signInInfoMap
        {
            get => _signInInfoMap;
            set => _signInInfoMap = value;
        }

        /// <summary>
        /// 访客离开信息
        /// </summary>
        public object signOutInfoMap
        {
            get => _signOutInfoMap;
            set => _signOutInfoMap = value;
        }

        /// <summary>
        /// 预约状态 0进场,1拜访,2离场,3离开--------0-预约待处理,1-已进场,2-已结束,3-已失效
        /// </summary>
        public int? invoicesStatus
        {
            // Kept as a raw int? with no enum, so its meaning rests only on the numbers listed in
            // the summary.
            get => _invoicesStatus;
            set => _invoicesStatus = value;
        }

        /// <summary>
        /// 是否有陪同人
        /// </summary>
        public bool companion
        {
            get => _companion;
            set => _companion = value;
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? beginTime
        {
            // beginTime and finishTime are nullable, while AppointmentEntity's visitStartTime and
            // visitEndTime are not, so copying a null across needs some value to put in its place.
            get => _beginTime;
            set => _beginTime = value;
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? finishTime
        {
            get => _finishTime;
            set => _finishTime = value;
        }

        /// <summary>
        /// 访客Id
        /// </summary>
        public string visitorId
        {
            // visitorId, phoneNo, visitorName, certificateNo and visitorWorkUnit share name and
            // string type with AppointmentEntity columns, so they can be assigned across without
            // conversion.
            get => _visitorId;
            set => _visitorId = value;
        }

        /// <summary>
        /// 手机号
        /// </summary>
        public string phoneNo
        {
            get => _phoneNo;
            set => _phoneNo = value;
        }

        /// <summary>
        /// 访客姓名
        /// </summary>
        public string visitorName
        {
            get => _visitorName;
            set => _visitorName = value;
        }

        /// <summary>
        /// 性别
        /// </summary>
        public int? gender
        {
            // Nullable code, and the type defines no values for it.
            get => _gender;
            set => _gender = value;
        }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNo
        {
            // Same name and string type as AppointmentEntity.plateNo, the column
            // GetValidAppointmentByCar matches exactly.
            get => _plateNo;
            set => _plateNo = value;
        }

        /// <summary>
        /// 访客证件号
        /// </summary>
        public string certificateNo
        {
            get => _certificateNo;
            set => _certificateNo = value;
        }

        /// <summary>
        /// 访客单位
        /// </summary>
        public string visitorWorkUnit
        {
            get => _visitorWorkUnit;
            set => _visitorWorkUnit = value;
        }

        /// <summary>
        /// 访客状态 0离场,1未到场,2已拜访,3已退出,4已失效-------0-已签离，1-未到场，2-已拜访，3-已退出，4-已失效
        /// </summary>
        public int? visitorStatus
        {
            // Here it is int?, but in AppointmentEntity it is a plain int, where
            // GetValidAppointmentByCar needs 1 and SearchAppointment treats negatives as no
            // filter. A null has no direct counterpart there.
            get => _visitorStatus;
            set => _visitorStatus = value;
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        public int? certificateType
        {
            // Nullable code with no enum, and the type gives no list of its values.
            get => _certificateType;
            set => _certificateType = value;
        }

        /// <summary>
        /// 预约码
        /// </summary>
        public string appointmentCode
        {
            // appointmentCode and QRCode are plain strings stored as received, and nothing here
            // generates or checks them.
            get => _appointmentCode;
            set => _appointmentCode = value;
        }

        /// <summary>
        /// 访客二维码
        /// </summary>
        public string QRCode
        {
            get => _QRCode;
            set => _QRCode = value;
        }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public ExtensionModel extensions
        {
            // The getter returns the same object each time, so changes made through it stay on
            // this record.
            get => _extensions;
            set => _extensions = value;
        }

        /// <summary>
        /// 访客扩展字段
        /// </summary>
        public object visitorExtensions
        {
            // Untyped like signInInfoMap, and separate from the typed extensions property.
            get => _visitorExtensions;
            set => _visitorExtensions = value;
        }
    }
}
