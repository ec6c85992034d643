/*
 * Manages the car_plan table of loading plans that trucks are matched against at the weighbridge.
 * Plans come in through SaveTrans, which maps a list of downloaded models with ToEntity inside one
 * transaction, and also through SaveCarPlan, CreateCarPlanByMqtt and InsertByEntity. At weighing
 * time MathPlanCarNo, MathWeighingCarNo, MathPlanById and GetCarPlanByCardId look for candidate
 * plans, and GetConditionSql widens a plate match to one or two wrong characters. After weighing,
 * the UpdateCarPlan* methods compare the count from weight_informationBLL.GetUsed with the plan's
 * allowed uses, then either record the count or mark the plan used. The remaining queries pick
 * rows for upload by the uploaded column and later set that column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using HslCommunication.Reflection;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.Entity.Models;
using Newtonsoft.Json;

namespace Weighing.BLL
{
    /// <summary>
    /// 装车计划
    /// </summary>
    [global::Weighing.Comm.WebApiAttribute("car_plan")]
    public partial class car_planBLL : DataDB<car_planEntity>
    {
        /// <summary>
        /// 构造函数私有化
        /// </summary>
        private car_planBLL()
        {
            // Runs the id column resize each time an instance is built, before any other method
            // can use that instance.
            SaveCarPlanTransUpdate();
        }
        /// <summary>
        /// 单一实例
        /// </summary>
        public static car_planBLL Instance => BLL.Instance<car_planBLL>.Create();

        #region 计划下发保存

        /// <summary>
        /// 批量保存
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SaveTrans(List<CarPlanModel> list)
        {
            // All plans are written in one transaction, committed after the last plan. If a plan
            // throws, every plan of the list is rolled back and the returned count is 0.
            int result = 0;
            // Reads and writes in the loop go through rt so that they share the one transaction.
            var rt = db.BeginTrans();
            try
            {
                foreach (var m in list)
                {
                    var recflag = 0;
                    var keyId = m.id;
                    var isEntity = rt.FirstOrDefault<car_planEntity>("WHERE id=@0", keyId);
                    if (isEntity != null)
                    {
                        // ToEntity overwrites every mapped field with the model's values,
                        // created_time and update_time included, even when they are blank; only
                        // the insert branch fills blanks with the current time.
                        var entity = ToEntity(isEntity, m);
                        // An isUsed of 0 from the sender re-enables the plan; any other value
                        // leaves the stored is_used as it was, because ToEntity never touches
                        // is_used.
                        if (m.isUsed == 0) //原状更新
                        {
                            entity.is_used = 0;
                        }

                        // A closed plan is always disabled, whatever isUsed said, so the queries
                        // that require is_used to be 0 skip it.
                        if (entity.status == "close")
                        {
                            entity.is_used = 1;//兼容当过磅数量大于可过磅场数时，仍然为关闭状态的情况
                            entity.remarks = "计划由WPC已关闭";
                        }

                        // Runs only when the option is on and the new status is used. The plan
                        // number goes to weight_informationBLL, and its return value only decides
                        // whether a trace is logged.
                        if (opt.ObsoleteCarPlanJoinWeighing && entity.status == "used")//下发已过磅时，处理未装车记录
                        {
                            if (weight_informationBLL.Instance.UpdateWeighing(keyId) > 0)
                                LogHelper.Trace("绑定未保存磅单，计划号:" + keyId);
                        }
                        // Keeps the stored KeyId so the update targets the existing row; ToEntity
                        // never sets KeyId.
                        entity.KeyId = isEntity.KeyId;
                        recflag = rt.Update(entity, entity.KeyId);
                    }
                    else
                    {
                        // One timestamp string serves download_time and any blank created or
                        // update time, so a new row gets identical values in all of them.
                        var date = DateTime.Now;
                        var now = date.ToString("yyyy-MM-dd HH:mm:ss");
                        var entity = ToEntity(null, m);
                        entity.KeyId = Guid.NewGuid().ToString();
                        entity.download_time = now;
                        entity.download_pic = 0;
                        entity.usedNumber = 0;
                        if (string.IsNullOrWhiteSpace(entity.created_time))
                            entity.created_time = now;
                        if (string.IsNullOrWhiteSpace(entity.update_time))
                            entity.update_time = now;
                        // The default expiry is midnight three days ahead, whatever the time of
                        // download. A plan saved at 00:01 and one saved at 23:59 on the same day
                        // get the same expiry.
                        if (string.IsNullOrWhiteSpace(entity.expire_time))
                            entity.expire_time = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss");
                        // The insert names id as the primary key column of car_plan.
                        recflag = rt.Insert("car_plan", "id", entity);
                    }
                    // Only rows that the database reports as written are counted. The callback
                    // gets the plan number before the commit, so it has already run for earlier
                    // plans even if a later plan makes the whole list roll back.
                    if (recflag > 0)
                    {
                        result++;
                        CarPlanCallback(keyId);
                    }
                }
                rt.Commit();
            }
            catch (Exception ex)
            {
                // An exception from any plan, from the mapping or from the callback ends the loop
                // here.
                LogHelper.Error("插入或者更新操作异常", ex);
                rt.Rollback();
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// 单个保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int SaveCarPlan(car_planEntity entity)
        {
            string planId = entity.id;
            // A blank id skips the lookup and goes to Create and then insert. A non-blank id that
            // matches no stored row is inserted as given, without calling Create.
            if (!string.IsNullOrWhiteSpace(planId))
            {
                var carPlanEntity = GetModel("id", planId);
                if (carPlanEntity != null)
                {
                    entity.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Every column except the three removed is written, so is_used, the key and
                    // expire_time keep their stored values. The row is addressed by planId.
                    var updateValues = db.GetColumns(entity);
                    updateValues.Remove("is_used");
                    updateValues.Remove("keyId");
                    updateValues.Remove("expire_time");
                    return db.Update(entity, planId, updateValues);
                }
            }
            else
            {
                entity.Create();
            }
            return db.Insert(entity);
        }

        /// <summary>
        /// 模型赋值
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        car_planEntity ToEntity(car_planEntity entity, CarPlanModel data)
        {
            // When entity is null a new one is built; otherwise the passed entity is changed in
            // place and returned.
            if (entity == null)
            {
                entity = new car_planEntity();
            }

            entity.id = data.id;
            // The plate is stored upper-case, so plate comparisons in the matching queries do not
            // depend on the sender's letter case. A null carNumber throws here, and inside
            // SaveTrans that rolls back the whole list.
            entity.car_number = data.carNumber.ToUpper();
            entity.consignee = data.consignee;
            entity.consigner = data.consigner;
            entity.created_time = data.createdTime;
            entity.created_person = data.createdPerson;
            entity.memo1 = data.memo1;
            entity.memo2 = data.memo2;
            entity.memo3 = data.memo3;
            entity.memo4 = data.memo4;
            entity.memo5 = data.memo5;
            entity.memo6 = data.memo6;
            entity.memo7 = data.memo7;
            entity.memo8 = data.memo8;
            entity.memo9 = data.memo9;
            entity.memo10 = data.memo10;

            entity.memo11 = data.memo11;
            entity.memo12 = data.memo12;
            entity.memo13 = data.memo13;
            entity.memo14 = data.memo14;
            entity.memo15 = data.memo15;
            entity.memo16 = data.memo16;
            entity.memo17 = data.memo17;
            entity.memo18 = data.memo18;
            entity.memo19 = data.memo19;
            entity.memo20 = data.memo20;

            entity.memo21 = data.memo21;
            entity.memo22 = data.memo22;
            entity.memo23 = data.memo23;
            entity.memo24 = data.memo24;
            entity.memo25 = data.memo25;
            entity.memo26 = data.memo26;
            entity.memo27 = data.memo27;
            entity.memo28 = data.memo28;
            entity.memo29 = data.memo29;
            entity.memo30 = data.memo30;

            entity.pound_type = data.poundType;
            entity.update_time = data.updateTime;
            entity.update_person = data.updatePerson;
            entity.specification = data.specification;
            entity.expire_time = data.expireTime;
            entity.stationid = data.stationId;
            entity.order_serial = data.orderSerial;
            entity.tareWeight = data.tareWeight;
            entity.icid = data.icid;
            entity.rfid = data.rfid;
            entity.driver = data.driver;
            entity.preload = data.preload;
            entity.phone = data.phone;
            // useNumber is the allowed number of weighings. UpdateCarPlanStatus and
            // UpdateCarPlanById compare it with the count from GetUsed.
            entity.useNumber = data.useNumber.ToInt32();
            LogHelper.Trace("计划状态调试 " + data.statusNew + "/" + data.status);

            // statusNew is taken when auditing is enabled or when it is used or close; otherwise
            // the status field is taken. Example: statusNew used with status ready gives used,
            // while statusNew audit with status ready and auditing off gives ready.
            if (opt.EnableAuditCarPlan || data.statusNew == "used" || data.statusNew == "close")
            {
                entity.status = data.statusNew;
            }
            else
            {
                entity.status = data.status;
            }
            entity.variety = data.variety;

            return entity;
        }
        #endregion

        /// <summary>
        /// 使用事务批量保存
        /// </summary>
        /// <param name="entitys"></param>
        /// <returns></returns>
        public int UpdateByList(List<car_planEntity> entitys)
        {
            // All updates share one transaction. Any exception returns 0; otherwise the method
            // returns 1, however many rows each update touched.
            var dt = db.BeginTrans();
            try
            {
                foreach (var entity in entitys)
                {
                    // Every column of each entity is written, and the row is addressed by its
                    // KeyId.
                    var updateValues = db.GetColumns(entity);
                    dt.Update(entity, entity.KeyId, updateValues);
                }
                dt.Commit();
                return 1;
            }
            catch (Exception ex)
            {
                LogHelper.Error("事务操作异常", ex);
                db.Rollback();
                return 0;
            }
        }

        /// <summary>
        /// 返回容器提箱的方法
        /// </summary>
        /// <param name="serialNumber">序列号</param>
        /// <param name="carNumber">车牌号</param>
        /// <returns></returns>
        [HslMqttApi(HttpMethod = "POST")]
        public ResultModel GetCarStorage(string serialNumber, string carNumber)
        {
            var message = new ResultModel();
            var planModel = new car_planEntity();
            var result = new LoadingCarModel();
            // Both the container serial and the plate are required. A rejected call returns a
            // ResultModel with only Message set.
            if (string.IsNullOrEmpty(serialNumber) || string.IsNullOrEmpty(carNumber))
            {
                message.Message = "提空箱参数不合法!";
                return message;
            }
            // The container serial is matched against memo10 together with the plate.
            planModel = Get(p => p.car_number == carNumber && p.memo10 == serialNumber);
            if (planModel == null)
            {
                message.Message = "未查到箱号为：" + serialNumber + "数据";
                return message;
            }

            //根据状态进行判断

            if (planModel.status == PlanStatus.close)
            {
                //关闭状态提箱
                message.Message = "该计划数据已关闭，无法提箱!";
                return message;
            }

            // Only audit plans return data. A plan in any status other than close or audit falls
            // through and returns a message with no text and no data.
            if (planModel.status == PlanStatus.audit)
            {
                // The memo columns carry the container fields: memo1 is the tank number, memo2 the
                // material, memo3 the load count, memo4 the job plan number, memo5 and memo6 the
                // driver's name and number, and memo7 the remarks.
                result.carNumber = planModel.car_number;
                result.consignee = planModel.consignee;
                result.tankNumber = planModel.memo1;
                result.materialName = planModel.memo2;
                result.setLoadsNumber = planModel.memo3.ToDecimal();
                result.jobPlanNumber = planModel.memo4;
                result.driverName = planModel.memo5;
                result.driverNumber = planModel.memo6;
                result.status = PlanStatus.audit;
                result.remarks = planModel.memo7;
                message.Code = 200;
                message.Data = result;
                message.Message = "数据获取成功!";
            }
            return message;
        }

        /// <summary>
        /// 判断该计划是否可以再重新打印记录
        /// </summary>
        /// <param name="planId"></param>
        /// <returns></returns>
        public bool IsNeedPrint(string planId, string serial_number)
        {
            var entity = Get(p => p.id == planId);
            if (entity != null)
            {
                // A reprint is allowed only when memo3 is "1" and a weighed weight record with the
                // given serial number exists. A missing plan or any other memo3 value returns
                // false.
                if (entity.memo3 == "1") //是否允许再次打印
                {
                    var weightList = weight_informationBLL.Instance.Get(p => (p.serial_number == serial_number && p.data_status == DataState.weighed));
                    if (weightList != null)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 根据过磅的次数更改计划的状态
        /// </summary>
        /// <returns></returns>
        public int UpdateCarPlanById(string car_number, string planId)
        {
            int result = 0;
            // Once planId counts as complete, every plan for the plate is updated, not only
            // planId. Otherwise nothing is written and 0 is returned.
            if (CheckCarPlanIsCompletedById(planId))
            {
                LogHelper.Trace("计划ID:" + planId + "/" + car_number + " 已完成 可以修改计划状态！");
                result = UpdateCarPlanStatus(car_number);
            }
            return result;
        }

        /// <summary>
        /// 检查计划单是否已经结束
        /// </summary>
        /// <param name="planId"></param>
        /// <returns></returns>
        public bool CheckCarPlanIsCompletedById(string planId)
        {
            bool res = false;
            // Completion is judged only for mixed cargo with plan download or plan-only weighing
            // enabled. In every other configuration the plan is reported as not complete.
            if (opt.IsMixedCargo)//判断是否是混装货物的状态
            {
                if (opt.DownloadCarPlan || opt.CarPlanWeighOnly)
                {
                    var planEntity = Get(p => p.id == planId);

                    if (planEntity != null)
                    {
                        // GetUsed supplies how many weighings are recorded against the plan.
                        int use_num = weight_informationBLL.Instance.GetUsed(planId.ToString());

                        // Each comma-separated variety is one load. Variety "A,B,C" needs three
                        // weighings, so a GetUsed result of 3 or more marks the plan complete.
                        // When the split yields nothing, one weighing is enough.
                        var strs = Utils.SplitString(planEntity.variety, ",").Length;
                        if (strs == 0)
                            strs = 1;

                        if (use_num >= strs)
                        {
                            LogHelper.Trace(string.Format("运单计划ID：{0} 的已过磅次数：{1},可装载次数：{2},混装计划完成！", planId, use_num, strs));
                            res = true;
                        }
                        else
                        {
                            LogHelper.Trace(string.Format("运单计划ID：{0} 的已过磅次数：{1},可装载次数：{2}，混装计划未完成", planId, use_num, strs));
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 更改运单计划信息
        /// </summary>
        /// <param name="car_number"></param>
        public int UpdateCarPlanStatus(string car_number)
        {
            int result = 0;
            // An empty plate, both plan options off, or the always-keep option on all lead to the
            // error trace at the end and a return of 0.
            if (!car_number.IsEmpty())
            {
                if (opt.DownloadCarPlan || opt.CarPlanWeighOnly)
                {
                    if (!opt.IsAlwaySaveCarPlan)//判断常备计划的状态
                    {
                        //对车辆进行过过磅情况的判断
                        var sql = "SELECT * FROM car_plan WHERE car_number = @0 ";
                        // Candidate plans must have been created before now. The comparison is
                        // written per database, and any other database type gets no time filter.
                        switch (dbSet.DbType)
                        {
                            case DatabaseType.Sqlite:
                                {
                                    var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); sql += " and created_time < '" + now + "' ";
                                    break;
                                }
                            case DatabaseType.Postgresql:
                                {
                                    sql += " and created_time < now() "; break;
                                }
                            case DatabaseType.MySql:
                                {
                                    sql += " and created_time < DATE_ADD(NOW(), INTERVAL 0 HOUR) "; break;
                                }
                        }
                        // Only ready or close plans that are not yet used are considered.
                        sql += " AND status IN ('ready','close') AND IFNULL(is_used,0) = 0 ";
                        var entitys = GetList(sql, car_number);
                        if (entitys != null && entitys.Count() > 0)
                        {
                            //进入逻辑判断计划号
                            LogHelper.Trace(string.Format("查询到车辆 {0}的 {1} 条计划单，{2}", car_number, entitys.Count, Json.ToJson(entitys)));
                            // Each plan is handled on its own. result is overwritten for every
                            // plan, so the method returns the affected-row count of the last plan
                            // only.
                            foreach (var modelItem in entitys)
                            {
                                var planId = modelItem?.id?.ToString();
                                if (planId != null)
                                {
                                    // A blank or unparsable useNumber counts as one allowed use.
                                    int maxNum = Utils.StrToInt(modelItem.useNumber.ToString(), 1);
                                    int useNum = weight_informationBLL.Instance.GetUsed(planId);
                                    Sql updateSql=new Sql();
                                    // A multi-use plan with uses left only gets useNumber set to
                                    // the current count. Example: useNumber 3 with one recorded
                                    // weighing writes 1 into useNumber and leaves the status
                                    // unchanged. A plan allowing one use goes straight to the used
                                    // branch.
                                    if (maxNum > 1 && useNum < maxNum)
                                    {
                                        updateSql = new Sql($" UPDATE car_plan SET useNumber=@0 WHERE id=@1 ", useNum, modelItem.id);//更新使用次数
                                        LogHelper.Trace(string.Format("车牌号{0}，计划ID{1},计划总共次数{2}，使用{3}次，混装继续进场", car_number, modelItem.id, maxNum, useNum));
                                    }
                                    else
                                    {
                                        // Both variants set status to used and is_used to 1. They
                                        // change a row only when it is not already used, its
                                        // created_time matches, and the weight_informations count
                                        // from the subquery equals useNum. The separation-station
                                        // variant also accepts rows with a non-null preload even
                                        // when is_used is set. Arguments bind positionally to @0
                                        // through @3.
                                        if (opt.IsSeparationStation)
                                        {
                                            updateSql = new Sql(
                                                $"UPDATE car_plan SET status = 'used' ,is_used = 1,update_time = @0 WHERE  (IFNULL(is_used,0) = 0 or preload is not null) AND " +
                                                $" plan_id = @1 AND " +
                                                $" status != 'used' AND " +
                                                $" created_time = @2 AND " +
                                                $" (SELECT COUNT(*) FROM weight_informations WHERE serial_number = @2) = @3 ",
                                                modelItem.KeyId, car_number, modelItem.created_time, useNum);

                                        }
                                        else
                                        {
                                            updateSql = new Sql(
                                                $"UPDATE car_plan SET status = 'used' ,is_used = 1,update_time = @0 WHERE IFNULL(is_used,0) = 0 AND " +
                                                $" plan_id = @1 AND " +
                                                $" status != 'used' AND " +
                                                $" created_time = @2 AND " +
                                                $" (SELECT COUNT(*) FROM weight_informations WHERE serial_number = @2) = @3 ",
                                                modelItem.KeyId, car_number, modelItem.created_time, useNum);

                                        }
                                    }

                                    // Runs on db directly, outside any transaction, as one
                                    // statement per plan.
                                    result = db.Execute(updateSql);
                                    if (result > 0)
                                    {
                                        LogHelper.Trace("执行更新计划状态 " + updateSql.SQL + "\r\n传参：" + Json.ToJson(updateSql.Arguments));
                                        // ThreadConfig gets the plan and the count on a background
                                        // thread, so this method returns without waiting for it.
                                        new Thread(() => ThreadConfig(modelItem, useNum)) { IsBackground = true }.Start();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LogHelper.Trace($"{car_number}该车辆没有可用的计划单");
                        }
                        return result;
                    }
                }
            }
            // Also reached when the always-keep option is on, so this line can log a plate that
            // was not empty.
            LogHelper.Trace("ERROR 更新计划表使用状态，传入的车牌号为 [" + car_number + "]");
            return result;
        }


        /// <summary>
        /// 更新计划的使用情况
        /// </summary>
        /// <param name="planId"></param>
        /// <returns></returns>
        public int UpdateUsedState(string planId)
        {
            string executeSql = string.Format("Update car_plan set useNumber=@0  WHERE id=@0 ");
            return db.Execute(executeSql, planId);
        }


        /// <summary>
        /// 更新计划单的值
        /// </summary>
        /// <param name="planId">计划号</param>
        /// <param name="isUse">是否已使用</param>
        public void UpdateCarPlanById(string planId, bool isUse)
        {
            // Nothing happens unless one of the three plan options is on, the id is non-blank, the
            // always-keep option is off and the plan exists.
            if (opt.DownloadCarPlan || opt.CarPlanWeighOnly || opt.IsScanPlanQrcode)
            {
                if (!string.IsNullOrWhiteSpace(planId))
                {
                    if (!opt.IsAlwaySaveCarPlan)//判断是常备计划还是一次性计划 常备计划的过磅后继续保留
                    {
                        var planEntity = Get(p => p.id == planId);//获取计划表内容
                        if (planEntity != null)
                        {
                            int maxNum = Utils.StrToInt(planEntity.useNumber.ToString(), 1);
                            int useNum = weight_informationBLL.Instance.GetUsed(planId.ToString());
                            string executeSql = string.Empty;
                            // With isUse true, all the work moves to SetCarPlanIsUsed on a
                            // background thread, and the count checks below are skipped.
                            if (isUse)//是否是一个车牌
                            {
                                //处理剩下的计划号 
                                new Thread(() => SetCarPlanIsUsed(planId)) { IsBackground = true }.Start();
                                return;
                            }

                            // Example: useNumber 3 with two recorded weighings writes 2 into
                            // useNumber. A plan allowing one use, or one whose count has reached
                            // its limit, is marked used and disabled instead.
                            if (maxNum > 1 && useNum < maxNum)
                            {
                                executeSql = " UPDATE car_plan SET useNumber=@0 WHERE id=@1 ";//更新使用次数
                                LogHelper.Trace(string.Format("车牌号{0}，计划ID{1},计划总共次数{2}，使用{3}次，混装继续进场", planEntity.car_number, planId, maxNum, useNum));
                            }
                            else
                            {
                                executeSql = string.Format("Update car_plan set status = 'used' , is_used = 1 WHERE id=@1 ");
                                LogHelper.Trace(string.Format("更改运单为无效运单 {0}，对应的计划ID:{1}", useNum, planId));
                            }

                            // Both statements run with the same argument list of useNum and
                            // planId. The useNumber update uses both arguments; the used update
                            // reads only @1.
                            int result = db.Execute(executeSql, useNum, planId);
                            if (result > 0)
                            {
                                // updatePlan runs in the background with the plan id and the
                                // count, and only when a row changed.
                                new Thread(() => updatePlan(planId, useNum)) { IsBackground = true }.Start();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更改计划单信息
        /// </summary>
        /// <param name="planModel"></param>
        public void CreateCarPlanByMqtt(ModifyCarPlanModel planModel)
        {
            try
            {
                // The incoming serial_number is used as the plan id. When a plan with that id
                // already exists, nothing is changed.
                var car = Get(p => p.id == planModel.serial_number);
                if (car == null)
                {
                    car = new car_planEntity();//新建计划
                    car.KeyId = Guid.NewGuid().ToString();
                    car.id = planModel.serial_number;
                    car.status = "ready";
                    car.download_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Plans created on this path expire ten minutes after creation, unlike the
                    // three-day default in SaveTrans.
                    car.expire_time = DateTime.Now.AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss");
                    car.consigner = planModel.consigner;
                    car.consignee = planModel.consignee;
                    car.car_number = planModel.carNumber;
                    car.memo1 = planModel.memo1;
                    car.memo2 = planModel.memo2;
                    car.memo3 = planModel.memo3;
                    car.memo4 = planModel.memo4;
                    car.memo5 = planModel.memo5;
                    car.memo6 = planModel.memo6;
                    // amount is stored in memo17 as text, and memo18 always gets the same fixed
                    // text.
                    car.memo17 = planModel.amount.ToString();
                    car.memo18 = "有钢带";
                    car.pound_type = planModel.poundType;
                    car.stationid = planModel.stationId;
                    car.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    car.created_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    if (db.Insert(car) > 0)
                    {
                        LogHelper.Debug("新建运单计划成功！");
                    }
                    else
                    {
                        LogHelper.Debug("新建运单计划失败");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the caller gets no indication of them.
                LogHelper.Error("新建运单计划报错", ex);
            }
        }

        /// <summary>
        /// 根据卡号查询计划单
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public car_planEntity GetCarPlanByCardId(string cardId)
        {
            // The card number is matched against the rfid column.
            var sql = "SELECT * FROM ( SELECT * FROM car_plan WHERE rfid = @0 ";

            // With auditing on, usable plans are audit or modified; otherwise only ready. In both
            // cases is_used must be null or 0. IsNull supplies the null-coalescing function name
            // used in the SQL.
            if (opt.EnableAuditCarPlan)
            {
                sql += " and " + IsNull + "(status,'') in ('" + PlanStatus.audit + "','" + PlanStatus.modified + "') and " + IsNull + "(is_used,0) = 0 ";
            }
            else
            {
                sql += " and " + IsNull + "(status,'') = '" + PlanStatus.ready + "' and " + IsNull + "(is_used,0) = 0 ";
            }

            // Only plans created before now qualify; any other database type skips this filter.
            switch (dbSet.DbType)
            {
                case DatabaseType.Sqlite:
                    {
                        var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); sql += " and created_time < '" + now + "' ";
                        break;
                    }
                case DatabaseType.Postgresql:
                    {
                        sql += " and created_time < now() "; break;
                    }
                case DatabaseType.MySql:
                    {
                        sql += " and created_time < DATE_ADD(NOW(), INTERVAL 0 HOUR) "; break;
                    }
            }

            // The subquery is wrapped so the ordering applies to its result. The newest plan comes
            // first, and FirstOrDefault takes that one.
            sql += " ) yz ORDER BY created_time desc ";
            LogHelper.Trace("根据卡号查询计划单 ：" + sql);
            return db.FirstOrDefault<car_planEntity>(sql, cardId);
        }

        /// <summary>
        /// 根据【计划号】查询计划单
        /// </summary>
        /// <param name="planId"></param>
        /// <returns></returns>
        public DataTable MathPlanById(string planId)
        {
            // Uses the same filters as GetCarPlanByCardId but matches the plan number. It returns
            // every matching row, with pound_type also exposed as poundTypeNew.
            var sql = "SELECT * FROM ( SELECT *,pound_type as poundTypeNew FROM car_plan WHERE id=@0 ";

            if (opt.EnableAuditCarPlan)
            {
                sql += " and " + IsNull + "(status,'') in ('" + PlanStatus.audit + "','" + PlanStatus.modified + "') and " + IsNull + "(is_used,0) = 0 ";
            }
            else
            {
                sql += " AND " + IsNull + "(status,'') = '" + PlanStatus.ready + "' and " + IsNull + "(is_used,0) = 0 ";
            }

            switch (dbSet.DbType)
            {
                case DatabaseType.Sqlite:
                    {
                        var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); sql += " and created_time < '" + now + "' ";
                        break;
                    }
                case DatabaseType.Postgresql:
                    {
                        sql += " and created_time < now() "; break;
                    }
                case DatabaseType.MySql:
                    {
                        sql += " and created_time < DATE_ADD(NOW(), INTERVAL 0 HOUR) "; break;
                    }
            }
            sql += " ) yz ORDER BY created_time desc ";

            LogHelper.Debug($"【计划号】查询计划SQL SQL语句：{sql}");
            return db.GetDataTable(sql, planId);
        }

        /// <summary>
        /// 根据曾采集到的车牌信息着色计划
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public DataTable MathPlanCarNo(string carNumber, out int errLong, bool asc = false)
        {
            var sql = ""; //sql语句
            DataTable info = null;
            errLong = 0; //错别字，0=完全匹配 大于 0 模糊匹配
            // Mixed cargo first tries to continue the plan last weighed for this plate. When that
            // plan is not complete and its is_used is 0, only memo11, memo20, is_used and status
            // of that plan are returned, with errLong left at 0.
            if (opt.IsMixedCargo)//判断是否是混合装载
            {
                //插入判断如果计划单是可用或者计划的次数不足情况下进行操作
                var id = weight_informationBLL.Instance.GetModelByCarNumber(carNumber);
                if (!CheckCarPlanIsCompletedById(id))
                {
                    LogHelper.Trace("计划结束计划" + id + "比对车牌匹配成功，次数不足，查询该计划单状态");

                    info = db.GetDataTable("SELECT memo11,memo20,is_used,status FROM car_plan WHERE id=@0 ", id);//查询存在的计划单
                    if (info.Rows.Count > 0)
                    {
                        if (Utils.ObjToInt(info.Rows[0]["is_used"], 0) == 0)
                        {
                            LogHelper.Trace("计划车牌号为" + carNumber + "匹配成功,表示该车次数不足，使用曾经的计划信息" + id + "查询的状态为待处理，增加曾使用的景区和斤数");//
                            return info;
                        }
                        else
                        {
                            LogHelper.Trace("计划车牌号为" + carNumber + "匹配成功,表示该车次数不足，使用曾经的计划信息" + id + "查询的状态为已使用，增加曾使用的景区和斤数");//
                        }
                    }
                    else
                    {
                        LogHelper.Trace("计划车牌号为" + carNumber + "匹配成功,表示该车次数不足，使用曾经的计划信息" + id + "未获取到计划，增加曾使用的景区和斤数");//
                    }
                }
            }

            LogHelper.Trace("计划车牌" + carNumber + "已过磅数量已经完成次数，需要从计划表重新进入匹配计划重新匹配");

            // The pass count decides how many wrong characters may be tried. The two-wrong option
            // overrides the one-wrong option, so the passes then run 0, 1 and 2 in order.
            var car_number_err = 0;//比对次数
            if (opt.MatchOneWrongNum)//是否先检验一位错误车牌
            {
                car_number_err = 1;
            }

            if (opt.MatchTwoWrongNum)//是否先检验两位错误车牌 先检验一位后 再检验两位
            {
                car_number_err = 2;
            }

            // Pass i allows i wrong characters, and errLong reports the pass that produced the
            // result. The first non-empty table ends the loop; a null table also ends it, because
            // null compared with 0 is false.
            for (var i = 0; i <= car_number_err; i++)
            {
                errLong = i;//记录错别字的字数
                sql = "SELECT top 1 * FROM ( SELECT *,pound_type as poundTypeNew FROM car_plan WHERE ";
                // GetConditionSql returns an empty string when pass i is not enabled by its own
                // option, and the plate then falls back to exact equality.
                var condition = GetConditionSql("car_number", carNumber, i);
                if (!string.IsNullOrEmpty(condition))
                {
                    sql += condition;//条件
                }
                else
                {
                    sql += " car_number=@0 ";
                }
                if (opt.EnableAuditCarPlan)
                {
                    sql += " and " + IsNull + "(status,'') in ('" + PlanStatus.audit + "','" + PlanStatus.modified + "') and " + IsNull + "(is_used,0) = 0 ";
                }
                else
                {
                    sql += " AND " + IsNull + "(status,'') = '" + PlanStatus.ready + "' and " + IsNull + "(is_used,0) = 0 ";
                }

                switch (dbSet.DbType)
                {
                    case DatabaseType.Sqlite:
                        {
                            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // With overload reweighing or a separation station, closed or used
                            // plans are accepted whatever their creation time.
                            if (opt.IsOverloadReweighing || opt.IsSeparationStation)
                            {
                                sql += " and ( created_time < '" + now + "' OR status in ('close','used') ) ";

                                if (opt.IsSeparationStation)
                                    sql += " OR preload ='true' ";
                            }
                            else
                            {
                                sql += " and created_time < '" + now + "' ";
                            }
                            if (opt.CarPlanEntryTimeControl)//进场时间控制
                            {
                                sql += " and created_time < '" + now + "' ";
                            }

                            break;
                        }
                    case DatabaseType.Postgresql:
                        {
                            if (opt.IsOverloadReweighing || opt.IsSeparationStation)
                            {
                                sql += " and ( created_time < now() OR status in ('close','used') ) ";
                                if (opt.IsSeparationStation)
                                    sql += " OR IFNULL( preload = 'true','f') = 't'  ";
                            }
                            else
                            {
                                sql += " and created_time < now() ";
                            }

                            if (opt.CarPlanEntryTimeControl)//进场时间控制
                            {
                                sql += " and created_time < now() ";
                            }

                            break;
                        }
                    case DatabaseType.MySql:
                        {
                            if (opt.IsOverloadReweighing || opt.IsSeparationStation)
                            {
                                sql += " and ( created_time < DATE_ADD(NOW(), INTERVAL 0 HOUR) OR status in ('close','used') ) ";
                                if (opt.IsSeparationStation)
                                    sql += " OR  IFNULL( preload = 'true','f') = 't' ";
                            }
                            else
                            {
                                sql += " and created_time < DATE_ADD(NOW(), INTERVAL 0 HOUR) ";
                            }

                            if (opt.CarPlanEntryTimeControl)//进场时间控制
                            {
                                sql += " and created_time < DATE_ADD(NOW(), INTERVAL 0 HOUR) ";
                            }
                            break;
                        }
                }

                //根据进场时间倒序
                if (asc)
                    sql += " ) yz ORDER BY created_time asc ";
                else
                    sql += " ) yz ORDER BY created_time desc ";

                LogHelper.Trace("匹配计划单表数据: " + sql);
                // carNumber binds to @0. Both the exact match and every substring comparison in
                // the fuzzy condition use it.
                info = db.GetDataTable(sql, carNumber);

                if (info?.Rows.Count == 0)
                {
                    continue;

                }
                else
                {
                    break;
                }
            }

            //读取进场计划信息

            return info;
        }

        /// <summary>
        /// 根据称重类型返回计划
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="weighingType"></param>
        /// <param name="errLong"></param>
        /// <returns></returns>
        public DataTable MathWeighingCarNo(string carNumber, WeighingEnum weighingType, out int errLong)
        {
            var carNumberErrSql = string.Empty;//车牌容错相关的sql段
            DataTable info = null;
            errLong = 0;//错别字，0=完全匹配 大于0 模糊匹配

            // A second weighing ignores the fuzzy options and looks for an exact-plate plan using
            // the empty-weighing filters.
            if (weighingType == WeighingEnum.secondary)//如果是二次称重 特殊处理
            {
                carNumberErrSql = GetCarPlanConditionSql(carNumber, WeighingEnum.empty, 0);
                // limit 0, 1 keeps one row. The query has no ORDER BY, so it does not fix which
                // matching row comes back.
                carNumberErrSql += " limit 0, 1";
                LogHelper.Trace("二次称重 强制查询 称重类型为 进场称重的 匹配到一个即可, " + carNumberErrSql);
                info = db.GetDataTable(carNumberErrSql, carNumber);
            }
            else
            {
                var car_number_err = 0; //比对次数
                if (opt.MatchOneWrongNum)//是否先检验一位错误车牌
                {
                    car_number_err = 1;
                }

                if (opt.MatchTwoWrongNum)//是否先检验两位错误车牌 先检验一位后 再检验两位
                {
                    car_number_err = 2;
                }

                // Uses the same pass loop as MathPlanCarNo: an exact match first, then one wrong
                // character, then two, stopping at the first non-empty table.
                for (var i = 0; i <= car_number_err; i++)
                {
                    errLong = i; //记录错别字的字数

                    carNumberErrSql = GetCarPlanConditionSql(carNumber, weighingType, i);
                    carNumberErrSql += " limit 0, 1";
                    LogHelper.Trace($"查询称重类型为 {weighingType.ToString()} ,{carNumberErrSql} ");
                    info = db.GetDataTable(carNumberErrSql, carNumber);
                    if (info?.Rows.Count == 0)
                    {
                        continue;
                    }

                    break;
                }
            }

            return info;
        }

        /// <summary>
        /// Builds the SELECT for MathWeighingCarNo from the plate condition GetConditionSql gives
        /// for pass i, or exact equality, plus status filters chosen by weighing type. Weighing
        /// types other than full, secondary and empty get no status filter.
        /// </summary>
        string GetCarPlanConditionSql(string carNumber, WeighingEnum weighingType, int i)
        {
            var conditionSql = "SELECT *,pound_type as poundTypeNew FROM car_plan WHERE  ";
            var carNumberErrSql = GetConditionSql("car_number", carNumber, i);//车牌容错相关的sql段

            if (!string.IsNullOrEmpty(carNumberErrSql))
            {
                conditionSql += carNumberErrSql;
            }
            else
            {
                conditionSql += " car_number=@0 ";
            }
            //重车称重
            if (weighingType == WeighingEnum.full)
            {
                // A full weighing needs is_cancle 'Y' together with a used or closed plan or
                // memo12 'true'.
                conditionSql +=
                    " and is_cancle='Y' "
                    + $"and (status='{PlanStatus.used}'"
                    + $" or status='{PlanStatus.close}' " + $" or memo12='true') ";
            }
            else if (weighingType == WeighingEnum.secondary)//二次称重
            {
                // A second weighing accepts audit, modified or the literal status '3'.
                conditionSql += $" and (status='{PlanStatus.audit}' "
                    + $"or status='{PlanStatus.modified}' "
                    + "or status='3') ";
            }
            else if (weighingType == WeighingEnum.empty)//空车称重
            {
                // An empty weighing needs a plan that is not used and has status '1'.
                conditionSql += " and " + IsNull + "(is_used,0)=0 and " + IsNull + "(status,'')='1' ";
                if (opt.IsWeightLongTime)//判断计划里面是否有时间
                {
                    var time = DateTime.Now;
                    // Keeps plans created within the last WeightLongTime hours. With a value of 24
                    // at 10:00, only plans created after 10:00 on the previous day remain. The
                    // text comparison works because this fixed-width format sorts in time order.
                    conditionSql +=
                        " and created_time > '" + time.AddHours(opt.WeightLongTime * -1).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                }

                if (opt.StandardMerge) //超标回皮
                {
                    // Compares standard_merge_time with the current time of day only, as HH:mm:ss
                    // text.
                    conditionSql +=
                        $" and standard_merge_time>'{DateTime.Now.ToString("HH:mm:ss")}' ";
                }

                // When the plate passed is the literal "empty", the merge time is compared with
                // the full current date and time instead.
                if (opt.StandardMergeWPC && carNumber == "empty")
                {
                    conditionSql +=
                        $" and standard_merge_time>'{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' ";
                }
            }

            return conditionSql;
        }

        /// <summary>
        /// 获取计划单条件sql
        /// </summary>
        /// <param name="column">字段</param>
        /// <param name="matchString">匹配字符串，以参数@0传入</param>
        /// <param name="errLong">检出几个错误的字符</param>
        /// <returns></returns>
        private string GetConditionSql(string column, string matchString, int errLong)
        {
            // substrFunction holds each database's name for the substring function.
            var substrFunction = string.Empty;
            var condition = string.Empty;
            //根据不同的数据库确定不同的截取函数
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.Sqlite:
                case DatabaseType.Postgresql:
                    substrFunction = "substr";
                    break;
                case DatabaseType.MySql:
                    substrFunction = "substring";
                    break;
                default:
                    break;
            }

            //对于长度小于7的字符串，不需要再进行复杂的判断了
            if (errLong == 0 || matchString.Length < 7)
            {
                // Pass 0, or a plate shorter than seven characters, always yields exact equality
                // on the column.
                condition = string.Format(" {0}=@0 ", column);
            }
            else
            {
                var driBestCondition = string.Empty;
                // The one-error condition is an OR with one branch per position, and each branch
                // compares everything except that position. For a 7-character plate, i=1 compares
                // positions 2 to 7, i=7 compares positions 1 to 6, and i=4 compares positions 1 to
                // 3 and from position 5 onward.
                if (errLong == 1 && opt.MatchOneWrongNum)
                {
                    for (int i = 1, length = matchString.Length; i <= length; i++)
                    {
                        if (i == 1)
                        {
                            var tempMatchableCN = string.Format("{0}({1},{2},{3})", substrFunction, column, 2, length - 1);
                            var tempMatchingCN = string.Format("{0}(@0,{1},{2})", substrFunction, 2, length - 1);
                            driBestCondition += string.Format(" {0}={1} ", tempMatchableCN, tempMatchingCN);
                        }
                        else if (i == length)
                        {
                            var tempMatchableCN = string.Format("{0}({1},{2},{3})", substrFunction, column, 1, length - 1);
                            var tempMatchingCN = string.Format("{0}(@0,{1},{2})", substrFunction, 1, length - 1);
                            driBestCondition += string.Format(" or {0}={1} ", tempMatchableCN, tempMatchingCN);
                        }
                        else
                        {
                            var firstTempMatchableCN = string.Format("{0}({1},{2},{3})", substrFunction, column, 1, i - 1);
                            var firstTempMatchingCN = string.Format("{0}(@0,{1},{2})", substrFunction, 1, i - 1);
                            var secondTempMatchableCN = string.Format("{0}({1},{2},{3})", substrFunction, column, i + 1, length - 1);
                            var secondTempMatchingCN = string.Format("{0}(@0,{1},{2})", substrFunction, i + 1, length - i);
                            driBestCondition += string.Format(" or ({0}={1} and {2}={3}) ", firstTempMatchableCN, firstTempMatchingCN, secondTempMatchableCN, secondTempMatchingCN);
                        }
                    }
                }
                else if (errLong == 2 && opt.MatchTwoWrongNum)
                {
                    // The two-error condition has one branch for each pair of positions j less
                    // than i. Each branch compares the segments before j, between j and i, and
                    // after i. A 7-character plate yields 21 branches; for example, i=5 and j=2
                    // compares position 1, positions 3 to 4, and positions 6 to 7.
                    var length = matchString.Length;
                    for (int i = length; i >= 1; i--)
                    {
                        for (int j = 1; j < i; j++)
                        {
                            var different = string.Empty;
                            // An empty segment is skipped, so a pair at the start or end, or two
                            // adjacent positions, produce fewer comparisons.
                            if (j - 1 > 0)
                            {
                                var matchableCN = string.Format("{0}({1},{2},{3})", substrFunction, column, 1, j - 1);
                                var matchingCN = string.Format("{0}(@0,{1},{2})", substrFunction, 1, j - 1);
                                if (!string.IsNullOrEmpty(different))
                                    different += string.Format(" and {0}={1} ", matchableCN, matchingCN);
                                else
                                    different = string.Format(" {0}={1} ", matchableCN, matchingCN);
                            }

                            if (i - j - 1 > 0)
                            {
                                var matchableCN = string.Format("{0}({1},{2},{3})", substrFunction, column, j + 1, i - j - 1);
                                var matchingCN = string.Format("{0}(@0,{1},{2})", substrFunction, j + 1, i - j - 1);
                                if (!string.IsNullOrEmpty(different))
                                    different += string.Format(" and {0}={1} ", matchableCN, matchingCN);
                                else
                                    different = string.Format(" {0}={1} ", matchableCN, matchingCN);
                            }

                            if (length - i > 0)
                            {
                                var matchableCN = string.Format("{0}({1},{2},{3})", substrFunction, column, i + 1, length - i);
                                var matchingCN = string.Format("{0}(@0,{1},{2})", substrFunction, i + 1, length - i);
                                if (!string.IsNullOrEmpty(different))
                                    different += string.Format(" and {0}={1} ", matchableCN, matchingCN);
                                else
                                    different = string.Format(" {0} = {1} ", matchableCN, matchingCN);
                            }

                            if (!string.IsNullOrEmpty(different))
                            {
                                if (!string.IsNullOrEmpty(driBestCondition))
                                    driBestCondition += string.Format(" or ({0})", different);
                                else driBestCondition = string.Format(" ({0})", different);
                            }
                        }
                    }
                }

                // When errLong is 1 with the one-wrong option off, or 2 with the two-wrong option
                // off, no branch is built and the method returns an empty string.
                if (!string.IsNullOrEmpty(driBestCondition))
                {
                    condition = string.Format(" ({0}) ", driBestCondition);
                }
            }

            return condition;
        }

        /// <summary>
        /// 撤销计划
        /// </summary>
        /// <param name="keyId">keyid</param>
        public bool DiscardCarPlan(string keyId)
        {
            // Addresses the row by KeyId and sets only is_used, leaving status as it was. Returns
            // true when any row changed.
            string sql = "update car_plan set is_used=1 where KeyId=@0";
            return (db.Execute(sql, keyId) > 0);
        }

        /// <summary>
        /// 重置 计划is_used状态
        /// </summary>
        /// <param name="planId">计划号</param>
        public bool ReeableCarPlan(string planId)
        {
            // Addresses rows by the plan number id, so every row sharing that id is re-enabled.
            string sql = "update " + TableName + " set is_used=0 where id=@0";
            return (db.Execute(sql, planId) > 0);
        }

        /// <summary>
        /// 拿未过期的计划算做防疲劳驾驶
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public car_planEntity GetValidCarPlanByPlate(string plate)
        {
            // A valid plan is one that is not disabled and whose expire_time is later than now,
            // compared as text in the same fixed format. There is no ordering, so with several
            // valid plans the query does not fix which one comes back.
            var sql = string.Format("SELECT * FROM car_plan WHERE car_number = @0 AND {0}(is_used,0) = 0 AND '{1:yyyy-MM-dd HH:mm:ss}' < expire_time", IsNull, DateTime.Now);
            return db.FirstOrDefault<car_planEntity>(sql, plate);
        }

        /// <summary>
        /// 根据keyId字段拿计划
        /// </summary>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public car_planEntity GetPlanByKeyId(string keyId)
        {
            return Get(p => p.KeyId == keyId);
        }


        /// <summary>
        /// 根据id字段拿计划
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public car_planEntity GetPlanById(string Id)
        {
            return Get(p => p.id == Id);
        }

        /// <summary>
        /// 按照实体更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByEntity(car_planEntity entity)
        {
            var result = 0;
            // A null entity is ignored and 0 is returned.
            if (entity!=null)
            {
                result=db.Update<car_planEntity>(entity);
            }
            return result;
        }

        /// <summary>
        /// 按照实体新增
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int InsertByEntity(car_planEntity entity)
        {
            var result = 0;
            if (entity != null)
            {
                // The new id is one above the highest stored id, so a maximum of 41 gives id "42".
                // When GetMaxId yields 0, a 32-character hexadecimal GUID without hyphens is used
                // instead.
                var max = GetMaxId("id", "car_plan");
                if (max == 0)
                {
                    //为空时
                    entity.id = System.Guid.NewGuid().ToString("N");
                }
                else
                {
                    max++;
                    entity.id = max.ToString();
                }
                result = db.Insert(entity);
            }
            return result;
        }

        /// <summary>
        /// 计划号字段长度变更
        /// </summary>
        private void SaveCarPlanTransUpdate()
        {
            try
            {
                //如果是sqllite更改表结构需要重新创建
                if (dbSet.DbType == DatabaseType.Sqlite)
                {
                    // Returns before any change, so on SQLite the id column keeps its existing
                    // definition.
                    return;
                }
                var column = new ColumnInfo();
                //id
                column.ColumnName = "id";
                column.ColumnType = ColumnType.Nvarchar;
                column.Length = 50;
                // Sets id to a 50-character nvarchar. Any failure is only written to the console,
                // so building the instance still succeeds.
                db.AlterColumn(TableName, column);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 获取待上传记录
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetKeyIdsForUpload(int cnt = 100)
        {
            //为保证数据一致性 根据创建时间排序获取符合本次上传数量的最早记录
            //获取这x条记录的keyId,然后去查询完整的x条数据
            string sql = "select " + TOP(cnt);
            // Rows whose uploaded is null count as pending. The method returns their created_time
            // values, the same column that SetUploadStateByKeyId and SetZcUploadState match on.
            sql += $"created_time from  {TableName} where " + IsNull + "(uploaded,-1) = -1 ";
            // The oldest rows come first, with created_time converted to datetime for sorting.
            // Both TOP(cnt) and LIMIT(cnt) are added to cap the result at cnt rows.
            sql += " order by Convert(datetime,created_time) asc ";
            sql += LIMIT(cnt);
            return db.Query<string>(sql);
        }
        /// <summary>
        /// 设置上传状态
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int SetUploadStateByKeyId(string keyId, int state)
        {
            // The keyId argument is matched against created_time. The anonymous object supplies
            // @keyId and @state by property name.
            var sql = $@"update {TableName} set uploaded = @state where created_time = @keyId;";
            var obj = new { keyId, state };
            LogHelper.Debug("示例客户下发 执行sql " + sql);
            return this.Dapper.ExecuteBySql(sql, obj);
        }

        /// <summary>
        /// 设置上传状态
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int SetZcUploadState(string id, int state, string QrCode)
        {
            var qrCodeValue = QrCode;
            // A non-empty QrCode adds memo15 = @2 to the SET list so the code is stored; an empty
            // one leaves memo15 alone. A null QrCode is not equal to string.Empty, so it also
            // takes this branch and writes null into memo15.
            if (QrCode != string.Empty)
            {
                QrCode = "memo15 = @2,";
            }
            // id is matched against created_time, in the same way as the key in
            // SetUploadStateByKeyId.
            var sql = $"update {TableName} set {QrCode} uploaded = @0 where created_time=@1";
            return db.Execute(sql, state, id, qrCodeValue);
        }

        /// <summary>
        /// 重置错误的上传状态
        /// </summary>
        /// <returns></returns>
        public int ResetErrorZcUploadState()
        {
            var num = 0;
            try
            {
                // Rows with uploaded below 2 whose created_time is more than an hour old are set
                // to 2, using SQL Server date functions. Rows with a null uploaded are left alone
                // because a comparison with null is not true. On failure the error is logged and 0
                // is returned.
                num = db.Execute("update car_plan set uploaded=2 where uploaded < 2 and convert(datetime,created_time) < DATEADD(HOUR,-1,GETDATE())");
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改计划表数据异常：" + ex.Message);
            }
            return num;
        }

        public List<car_planEntity> GetDataForEEDS(int cnt = 100)
        {
            string sql = "select " + TOP(cnt);
            // Selects up to cnt rows whose uploaded is null or 0. The fixed column list leaves out
            // memo21 to memo30 and every other column not named.
            sql += $"id,consigner,consignee,car_number,created_time,created_person,memo1,memo2,memo3,memo4,memo5,memo6,memo7,memo8,memo9,memo10,memo11,memo12,memo13,memo14,memo15,memo16,memo17,memo18,memo19,memo20,pound_type,update_time,update_person,specification,expire_time,status,stationid,uploaded from  {TableName} where " + IsNull + "(uploaded,0) = 0 ";
            sql += LIMIT(cnt);
            LogHelper.Customize("示例客户下发sql:" + sql);
            return db.Fetch<car_planEntity>(sql);
        }

        public car_planEntity GetLastCarPlan(string car_number)
        {
            var _top = 1;
            // Finds the newest plan for the plate with is_used exactly 0. A null is_used or a null
            // status fails the filter, and audit or modified plans are excluded.
            string sql = $"SELECT { TOP(_top) } * FROM car_plan  WHERE car_number = @0 AND is_used = 0 AND    NOT (status = 'modified' OR status = 'audit')   ORDER BY created_time DESC " + LIMIT(_top) + " ";
            return Get(sql, car_number);
        }

        #region 擦排

        /// <summary>
        /// 获取待上传的擦排条目
        /// </summary>
        /// <param name="cnt"></param>
        /// <returns></returns>
        public IEnumerable<string> GeIsUsedToUpload(int cnt = 100)
        {
            //为保证数据一致性 根据创建时间排序获取符合本次上传数量的最早记录
            //获取这x条记录的keyId,然后去查询完整的x条数据
            string sql = "select " + TOP(cnt);
            // Returns the created_time of disabled plans that are not yet uploaded, capped at cnt
            // rows with no ordering.
            sql += $"created_time from  {TableName} where " + IsNull + "(uploaded,-1) = -1 and " + IsNull + "(is_used,0) = 1 ";
            sql += LIMIT(cnt);
            return db.Query<string>(sql);
        }

        #endregion
    }
}
