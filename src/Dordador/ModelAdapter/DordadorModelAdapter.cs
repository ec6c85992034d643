/*
 * Flattens a weighing record and a vehicle plan entity into dictionaries that map string keys to
 * the entity's property values. Each method starts with a null result and builds a fresh
 * dictionary only when the entity exists. It then fills the dictionary with fixed key literals and
 * returns it. The two methods share no state and do not depend on each other, so they can be
 * called in any order. Keys are written as literals rather than derived from property names, so
 * renaming a property leaves its key unchanged. Some keys already differ from their property's
 * name.
 */
using System.Collections.Generic;
using Weighing.Entity;

namespace Dordador.ModelAdapter
{
    public static class DordadorModelAdapter
    {
        /// <summary>
        /// 转换为称重记录字典
        /// </summary>
        public static Dictionary<string, object> ToDordadorWeightDic(this weight_informationEntity e)
        {
            // This stays null when the entity is null, so a null input yields a null dictionary
            // rather than an empty one. Because these are extension methods, calling one on a null
            // reference reaches the check below instead of throwing.
            Dictionary<string, object> ret_dic = null;

            if (e != null)
            {
                ret_dic = new Dictionary<string, object>();

                // Entries are written through the indexer, which replaces any value already stored
                // under the same key instead of throwing as Add would. The result therefore holds
                // one entry per distinct key string, and the last write to a key wins.
                ret_dic["serial_number"] = e.serial_number;
                ret_dic["car_number"] = e.car_number;
                ret_dic["stationid"] = e.stationid;
                ret_dic["gross_weight"] = e.gross_weight;
                ret_dic["tare_weight"] = e.tare_weight;
                ret_dic["net_weight"] = e.net_weight;
                ret_dic["actual_weight"] = e.actual_weight;
                ret_dic["capacity"] = e.capacity;
                ret_dic["coefficient"] = e.coefficient;
                ret_dic["consignee"] = e.consignee;
                ret_dic["consigner"] = e.consigner;
                ret_dic["variety"] = e.variety;
                ret_dic["unit1"] = e.unit1;
                ret_dic["data_status"] = e.data_status;
                ret_dic["deduction_weight"] = e.deduction_weight;

                // The dictionary uses the default case-sensitive string comparer, so a lookup must
                // match each literal exactly, including mixed-case keys such as loadingStatus
                // below.
                ret_dic["first_weighing_time"] = e.first_weighing_time;
                ret_dic["second_weighing_time"] = e.second_weighing_time;
                ret_dic["gross_pound_number"] = e.gross_pound_number;
                ret_dic["tare_pound_number"] = e.tare_pound_number;
                ret_dic["gross_weighman"] = e.gross_weighman;
                ret_dic["tare_weighman"] = e.tare_weighman;
                ret_dic["gross_weight_time"] = e.gross_weight_time;
                ret_dic["pound_type"] = e.pound_type;

                ret_dic["money"] = e.money;
                ret_dic["price"] = e.price;
                ret_dic["remarks"] = e.remarks;
                ret_dic["specification"] = e.specification;
                ret_dic["stationname"] = e.stationname;
                ret_dic["tare_weight_time"] = e.tare_weight_time;
                ret_dic["times_of_prints"] = e.times_of_prints;
                ret_dic["update_user"] = e.update_user;
                ret_dic["update_time"] = e.update_time;

                ret_dic["weighing_time"] = e.weighing_time;
                ret_dic["weighing_charges"] = e.weighing_charges;
                
                

                ret_dic["card_id"] = e.card_id;

                ret_dic["car_serial"] = e.car_serial;
                ret_dic["car_serial"] = e.car_serial;
                ret_dic["order_serial"] = e.order_serial;
                // The rfid key is filled from card_id, so the result carries the same value under
                // both the card_id and rfid keys.
                ret_dic["rfid"] = e.card_id;

                ret_dic["icid"] = e.icid;
                ret_dic["weighing_mode"] = e.weighing_mode;
               ret_dic["loadingStatus"] = e.loadingStatus;

                // The memo keys run from memo1 to memo30, each taking the entity property of the
                // same number.
                ret_dic["memo1"] = e.memo1;
                 ret_dic["memo2"] = e.memo2;
                 ret_dic["memo3"] = e.memo3;
                 ret_dic["memo4"] = e.memo4;
                 ret_dic["memo5"] = e.memo5;
                ret_dic["memo6"] = e.memo6;
                 ret_dic["memo7"] = e.memo7;
                 ret_dic["memo8"] = e.memo8;
                ret_dic["memo9"] = e.memo9;
                ret_dic["memo10"] = e.memo10;
                 ret_dic["memo11"] = e.memo11;
                 ret_dic["memo12"] = e.memo12;
                 ret_dic["memo13"] = e.memo13;
                ret_dic["memo14"] = e.memo14;
                ret_dic["memo15"] = e.memo15;
                 ret_dic["memo16"] = e.memo16;
                 ret_dic["memo17"] = e.memo17;
                 ret_dic["memo18"] = e.memo18;
                 ret_dic["memo19"] = e.memo19;
                 ret_dic["memo20"] = e.memo20;
                ret_dic["memo20"] = e.memo20;
                ret_dic["memo21"] = e.memo21;
                ret_dic["memo22"] = e.memo22;
                 ret_dic["memo23"] = e.memo23;
                 ret_dic["memo24"] = e.memo24;
                 ret_dic["memo25"] = e.memo25;
                 ret_dic["memo26"] = e.memo26;
                 ret_dic["memo27"] = e.memo27;
                ret_dic["memo28"] = e.memo28;
                ret_dic["memo29"] = e.memo29;
                ret_dic["memo30"] = e.memo30;

            }
            // This returns null for a null entity. Otherwise it returns a newly built dictionary
            // holding the property values as they were at the moment of the call.
            return ret_dic;

        }
        /// <summary>
        /// 转换为车辆计划字典
        /// </summary>
        public static Dictionary<string, object> ToDordadorCarPlanDic(this car_planEntity e)
        {
            // A null car plan gives a null result, the same as in the weighing conversion, so
            // callers must check for null before reading keys.
            Dictionary<string, object> ret_dic = null;

            if (e != null)
            {
                ret_dic = new Dictionary<string, object>();

                ret_dic["id"] = e.id;
                ret_dic["stationid"] = e.stationid;
                ret_dic["car_number"] = e.car_number;
                ret_dic["consignee"] = e.consignee;
                ret_dic["consigner"] = e.consigner;
                ret_dic["variety"] = e.variety;
                ret_dic["specification"] = e.specification;
                ret_dic["pound_type"] = e.pound_type;
                ret_dic["expire_time"] = e.expire_time;
                ret_dic["order_serial"] = e.order_serial;
                // The key is tare_weight while the source property is tareWeight, so lookups must
                // use the key spelling, not the property name.
                ret_dic["tare_weight"] = e.tareWeight;
                ret_dic["driver"] = e.driver;
                ret_dic["phone"] = e.phone;
                ret_dic["status"] = e.status;
                ret_dic["created_person"] = e.created_person;
                ret_dic["created_time"] = e.created_time;
                ret_dic["download_time"] = e.download_time;
                ret_dic["id"] = e.id;
                ret_dic["icid"] = e.icid;
                // KeyId, useNumber and usedNumber keep their mixed-case spelling, so with the
                // case-sensitive comparer they must be looked up exactly as written.
                ret_dic["KeyId"] = e.KeyId;
                ret_dic["is_used"] = e.is_used;
                ret_dic["rfid"] = e.rfid;
                ret_dic["update_person"] = e.update_person;
                ret_dic["update_time"] = e.update_time;
                ret_dic["useNumber"] = e.useNumber;
                ret_dic["usedNumber"] = e.usedNumber;
                ret_dic["preload"] = e.preload;
                ret_dic["preload"] = e.preload;

                // As in the weighing record, the memo fields are copied under the keys memo1
                // through memo30.
                ret_dic["memo1"] = e.memo1;
                ret_dic["memo2"] = e.memo2;
                ret_dic["memo3"] = e.memo3;
                ret_dic["memo4"] = e.memo4;
                ret_dic["memo5"] = e.memo5;
                ret_dic["memo6"] = e.memo6;
                ret_dic["memo7"] = e.memo7;
                ret_dic["memo8"] = e.memo8;
                ret_dic["memo9"] = e.memo9;
                ret_dic["memo10"] = e.memo10;
                ret_dic["memo11"] = e.memo11;
                ret_dic["memo12"] = e.memo12;
                ret_dic["memo13"] = e.memo13;
                ret_dic["memo14"] = e.memo14;
                ret_dic["memo15"] = e.memo15;
                ret_dic["memo16"] = e.memo16;
                ret_dic["memo17"] = e.memo17;
                ret_dic["memo18"] = e.memo18;
                ret_dic["memo19"] = e.memo19;
                ret_dic["memo20"] = e.memo20;
                ret_dic["memo20"] = e.memo20;
                ret_dic["memo21"] = e.memo21;
                ret_dic["memo22"] = e.memo22;
                ret_dic["memo23"] = e.memo23;
                ret_dic["memo24"] = e.memo24;
                ret_dic["memo25"] = e.memo25;
                ret_dic["memo26"] = e.memo26;
                ret_dic["memo27"] = e.memo27;
                ret_dic["memo28"] = e.memo28;
                ret_dic["memo29"] = e.memo29;
                ret_dic["memo30"] = e.memo30;

            }
            // This returns null when the plan is null, and otherwise the newly filled dictionary.
            return ret_dic;
        }
    }

}
