using System;
using System.Collections.Generic;
using Weighing;
using Weighing.Entity;

namespace Customize.ElleBex
{
    public partial class ElleBex
    {
        /// <summary>
        /// A field (key) and its caption (value), shown.
        /// </summary>
        private static FieldDefinitionEntity ToFieldDefinition(KeyValuePair<string, string> text)
        {
            return new FieldDefinitionEntity
            {
                FieldName = text.Key,
                Ficyvirensname = text.Value,
                is_dispaly = true
            };
        }

        private static bool IsRequiredField(FieldDefinitionEntity field)
        {
            return field.is_required;
        }

        /// <summary>
        /// A district preset: its code (key) in Field1, its name (value) in Field2.
        /// </summary>
        private static PresetInfoEntity ToPresetInfo(KeyValuePair<string, string> district)
        {
            return new PresetInfoEntity
            {
                Field1 = district.Key,
                Field2 = district.Value
            };
        }
    }

    /// <summary>
    /// The platform's reply: code 200 on success.
    /// </summary>
    public class Response
    {
        public int code { get; set; }

        public string msg { get; set; }
    }

    public static class ElleBexExt
    {
        /// <summary>
        /// The upload body of a weighing record, filled as WbData's fields describe them: the
        /// tare is the entry (进场), the weighing the exit (出场), the goods the garbage type, the
        /// serial number the record id. The credentials are set by the caller; the district,
        /// street, company and plant fields are not in the record and stay empty.
        /// </summary>
        public static WbData ToWbData(this weight_informationEntity wi)
        {
            var tareTime = wi.tare_weight_time.ToDateTime();
            return new WbData
            {
                recordDate = tareTime == DateTime.MinValue ? string.Empty : tareTime.ToString("yyyy-MM-dd"),
                recordTime = wi.tare_weight_time,
                vehicleNo = wi.car_number,
                inplantTime = wi.tare_weight_time,
                inplantWeight = (float)(wi.tare_weight ?? 0),
                outplantTime = wi.weighing_time,
                outplantWeight = (float)(wi.gross_weight ?? 0),
                garbageNetWeight = (float)(wi.net_weight ?? 0),
                recordID = wi.serial_number,
                garbageType = wi.variety
            };
        }
    }
}
