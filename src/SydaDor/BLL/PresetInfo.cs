/*
 * Moves preset card records between two tables and keeps linked weighing records in step.
 * SendRecord replaces a PresetInfo10Entity row with the given model and logs a copy of it into
 * PresetInfo11Entity. SettlementRecord reads a PresetInfo10Entity row back by card, logs a
 * completed copy and deletes the source row, and can eject the card through ReaderHelper before it
 * commits. Both methods do their writes inside one unit of work from db, log any exception and
 * report failure through their return value. GetTable pages through T rows for display.
 */
using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Data;
using System.Linq;
using FreeSql;

namespace SydaDor.BLL
{
    /// <summary>
    /// The type parameter T is used only by GetTable, through the inherited Select; the other two
    /// methods work on fixed entity types.
    /// </summary>
    public class PresetInfo<T> : DataDB<T> where T : PresetInfoEntity, new()
    {
        public PresetInfo() { }

        /// <summary>
        /// Returns true only when both inserts return an entity and the unit of work is committed;
        /// an exception is logged and yields false. cardNo is only read when issue is false, to
        /// find the weighing record to relink.
        /// </summary>
        public bool SendRecord(PresetInfo10Entity model,bool issue,string cardNo="")
        {
            try
            {
                
                using (var uow = db.CreateUnitOfWork())
                {
                    var repo = uow.GetRepository<PresetInfo10Entity>();
                    var rep = uow.GetRepository<PresetInfo11Entity>();
                    var wrep = uow.GetRepository<weight_information>();
                    // Clearing old rows first keeps one row per key, by Field1 on issue and by
                    // Field13 otherwise, so a repeated call replaces a row rather than duplicating
                    // it.
                    if (issue)
                    {
                        repo.Orm.Delete<PresetInfo10Entity>().Where(x => x.Field1 == model.Field1).ExecuteAffrows();
                    }
                    else
                    {
                        repo.Orm.Delete<PresetInfo10Entity>().Where(x => x.Field13 == model.Field13).ExecuteAffrows();
                    }
                    // If this insert returns null, nothing is committed and control falls through
                    // to return false.
                    if(repo.Insert(model)!= null)
                    {
                        // The copy takes the model's fields one for one, except Field15, which is
                        // set below by branch, and Field20, which is not set here.
                        var entity = new PresetInfo11Entity();
                        entity.Field1 = model.Field1;
                        entity.Field2 = model.Field2;
                        entity.Field3 = model.Field3;
                        entity.Field4 = model.Field4;
                        entity.Field5 = model.Field5;
                        entity.Field6 = model.Field6;
                        entity.Field7 = model.Field7;
                        entity.Field8 = model.Field8;
                        entity.Field9 = model.Field9;
                        entity.Field10 = model.Field10;
                        entity.Field11 = model.Field11;
                        entity.Field12 = model.Field12;
                        entity.Field13 = model.Field13;
                        entity.Field14 = model.Field14;
                        
                        //回皮重
                        if (issue)
                        {
                            entity.Field15 = "\u5df2\u9001\u536a";
                        }
                        else
                        {
                            entity.Field15 = "\u5df2\u6536\u76ae";
                            // This lookup by card goes through a separate singleton, not through
                            // this unit of work's repositories.
                            var wi = weight_informationBLL.Instance.GetModelByCardId(cardNo,string.Empty);
                            if (wi != null)
                            {
                                // Sets the found record's card_id to the model's Field1 and writes
                                // a fixed remark, matching on that record's id so only one row
                                // changes.
                                wrep.Orm.Update<weight_information>().Set(x=>x.card_id==model.Field1).Set(x=>x.remarks== "\u5df2\u6536\u76ae").Where(x=>x.id==wi.id).ExecuteAffrows();
                                LogHelper.Trace(string.Format("回皮重，IC卡号：{0}，称重单号{1}",cardNo,model.Field1));
                            }
                            else
                                LogHelper.Trace(string.Concat("回皮重，称重单记录不存在，IC卡号：", cardNo));
                        }
                        entity.Field16 = model.Field16;
                        entity.Field17 = model.Field17;
                        entity.Field18 = model.Field18;
                        entity.Field19 = model.Field19;
                        entity.Field21 = model.Field21;
                        entity.Field22 = model.Field22;
                        entity.Field23 = model.Field23;
                        entity.Field24 = model.Field24;
                        entity.Field25 = model.Field25;
                        var retEntity = rep.Insert(entity);

                        // Commit runs only after both inserts and the optional weighing update
                        // have finished without throwing.
                        uow.Commit();
                        return retEntity != null;
                    }
                }
            }
            catch(Exception e)
            {
                LogHelper.Error("发卡或回皮重记录到中间站数据库表出错：", e);
                
            }
            return false;
        }

        /// <summary>
        /// Returns 1 after a commit and 0 otherwise; 0 also covers no PresetInfo10Entity row whose
        /// Field1 equals cardNo, a failed card move, and any exception.
        /// </summary>
        public int SettlementRecord(string cardNo,string id,bool recycle)
        {
            try
            {
                using (var uow = db.CreateUnitOfWork())
                {
                    var repo = uow.GetRepository<PresetInfo10Entity>();
                    var rep = uow.GetRepository<PresetInfo11Entity>();
                    var wrep = uow.GetRepository<weight_information>();
                    PresetInfo11Entity entity = new PresetInfo11Entity();
                    // If no row matches, no writes are made and the method returns 0.
                    var model = repo.Select.Where(x => x.Field1 == cardNo).ToOne();
                    if (model != null)
                    {
                        entity.Field1 = model.Field1;
                        entity.Field2 = model.Field2;
                        entity.Field3 = model.Field3;
                        entity.Field4 = model.Field4;
                        entity.Field5 = model.Field5;
                        entity.Field6 = model.Field6;
                        entity.Field7 = model.Field7;
                        entity.Field8 = model.Field8;
                        entity.Field9 = model.Field9;
                        entity.Field10 = model.Field10;
                        entity.Field11 = model.Field11;
                        entity.Field12 = model.Field12;
                        entity.Field13 = model.Field13;
                        entity.Field14 = model.Field14;
                        // Field15 and Field19 get fixed status strings instead of the stored
                        // values, and Field20 is stamped with the local time as year-month-day and
                        // 24-hour hours:minutes:seconds.
                        entity.Field15 = "\u6210\u529f";
                        entity.Field16 = model.Field16;
                        entity.Field17 = model.Field17;
                        entity.Field18 = model.Field18;
                        entity.Field19 = "\u6536\u76ae";
                        entity.Field20 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        entity.Field21 = model.Field21;
                        entity.Field22 = model.Field22;
                        entity.Field23 = model.Field23;
                        entity.Field24 = model.Field24;
                        entity.Field25 = model.Field25;
                        var retEntity = rep.Insert(entity);
                        if (retEntity != null)
                        {
                            // The source row is deleted only after its copy was inserted, so the
                            // record is moved rather than lost.
                            repo.Delete(x => x.Field1 == cardNo);
                            // With an id given, the record with that id gets a fixed memo21, and
                            // every record for this card whose data_status is "9" gets a fixed
                            // remark.
                            if(!id.IsEmpty())
                            {
                                wrep.Orm.Update<weight_information>().Set(x => x.memo21 == "\u56de\u76ae9").Where(x => x.id == id).ExecuteAffrows();
                                wrep.Orm.Update<weight_information>().Set(x=>x.data_status=="9").Set(x => x.remarks == "\u5df2\u6536\u76ae8").Where(x => x.card_id == cardNo && x.data_status=="9").ExecuteAffrows();
                            }
                        }
                        // With recycle set, the database changes are kept only if the reader
                        // reports the move succeeded; otherwise they are rolled back and 0 is
                        // returned.
                        if (recycle)
                        {
                            var move = ReaderHelper.Instance.Move(MoveEnum.RecyleOut);
                            if (move)
                            {
                                uow.Commit();
                                return 1;
                            }
                            else
                            {
                                uow.Rollback();
                            }
                        }
                        else
                        {
                            uow.Commit();
                            return 1;
                        }
                    }
                    
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("收皮转移到记录集合表出错：", e);
                // After a failure the reader is sent a different move command before 0 is
                // returned.
                ReaderHelper.Instance.Move(MoveEnum.RecyleDRESET);
            }
            return 0;
        }

        /// <summary>
        /// Matches keyword as a substring of Field2 or Field13, ordered by Field8 descending. Count
        /// reads the total before paging, so records holds the full match count while items holds
        /// one page as a DataTable named "t"; page 2 with 20 rows gives matches 21 to 40. The same
        /// pagination object is filled and returned.
        /// </summary>
        public Pagination GetTable(Pagination pagination, string keyword)
        {
            var ret = Select.Where(x => x.Field2.Contains(keyword)||x.Field13.Contains(keyword)).OrderByDescending(x=>x.Field8)
                .Count(out var total).Page(pagination.page, pagination.rows).ToDataTable("t");
            pagination.items = ret;
            pagination.records = total.ToInt();
            return pagination;
        }
    }
}
