/*
 * Data-access classes over a third-party database, one per model: consignees, materials, projects,
 * suppliers, WBS items, weight records and weight bills. Each class hands out a lazily created
 * shared object through Instance, built under double-checked locking; its constructor is public,
 * so separate objects can also be made. Materials can be fetched by update time, and weight bills
 * are saved by replacing the row with the same bill number.
 */
using System;
using System.Collections.Generic;
using Weighing.Entity;


namespace Weighing.BLL
{
    /// <summary>
    /// Consignee data; this class adds only the shared instance to what ThirdPartyDB provides.
    /// </summary>
    public class ValraTra_ConsigneeBLL : ThirdPartyDB<ConsigneeModel>
    {
        public ValraTra_ConsigneeBLL()
        {

        }

        #region 单例模式

        private static ValraTra_ConsigneeBLL _instance = null;
        private static readonly object SynObject = new object();
        /// <summary>
        /// 单一实例
        /// </summary>
        public static ValraTra_ConsigneeBLL Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both saw null from each creating one.
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ValraTra_ConsigneeBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion
    }

    /// <summary>
    /// Material data; besides the shared instance it adds a query by update time.
    /// </summary>
    public class ValraTra_MaterialBLL : ThirdPartyDB<MaterialModel>
    {
        public ValraTra_MaterialBLL()
        {

        }

        #region 单例模式

        private static ValraTra_MaterialBLL _instance = null;
        private static readonly object SynObject = new object();
        /// <summary>
        /// 单一实例
        /// </summary>
        public static ValraTra_MaterialBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ValraTra_MaterialBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion



        /// <summary>
        /// 根据更新时间获取物料列表
        /// </summary>
        /// <param name="lastTime"></param>
        /// <returns></returns>
        public List<MaterialModel> GetList(DateTime lastTime)
        {
            // The bound is inclusive: with lastTime 08:00, rows updated at 08:00 and 09:15 are
            // returned, one updated at 07:59 is not. Passing the latest update_at already held
            // therefore returns those rows again.
            return db.Fetch<MaterialModel>(@"SELECT * FROM PMW3_MATERIAL WHERE update_at >= @0", lastTime);
        }


    }

    /// <summary>
    /// Project data, the same shape as the consignee class, for ProjectModel.
    /// </summary>
    public class ValraTra_ProjectBLL : ThirdPartyDB<ProjectModel>
    {
        public ValraTra_ProjectBLL()
        {

        }

        #region 单例模式

        private static ValraTra_ProjectBLL _instance = null;
        private static readonly object SynObject = new object();
        /// <summary>
        /// 单一实例
        /// </summary>
        public static ValraTra_ProjectBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ValraTra_ProjectBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion
    }

    /// <summary>
    /// Supplier data, with only the shared instance added.
    /// </summary>
    public class ValraTra_SupplierBLL : ThirdPartyDB<SupplierModel>
    {
        public ValraTra_SupplierBLL()
        {

        }

        #region 单例模式

        private static ValraTra_SupplierBLL _instance = null;
        private static readonly object SynObject = new object();
        /// <summary>
        /// 单一实例
        /// </summary>
        public static ValraTra_SupplierBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ValraTra_SupplierBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion
    }

    /// <summary>
    /// WBS data, with only the shared instance added.
    /// </summary>
    public class ValraTra_WbsBLL : ThirdPartyDB<WbsModel>
    {
        public ValraTra_WbsBLL()
        {

        }

        #region 单例模式

        private static ValraTra_WbsBLL _instance = null;
        private static readonly object SynObject = new object();
        /// <summary>
        /// 单一实例
        /// </summary>
        public static ValraTra_WbsBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ValraTra_WbsBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion
    }

    /// <summary>
    /// Weight records, using the pmw3_weight_recordEntity model; only the shared instance is added.
    /// </summary>
    public class ValraTra_WeightRecordBLL : ThirdPartyDB<pmw3_weight_recordEntity>
    {
        public ValraTra_WeightRecordBLL()
        {
        }

        #region 单例模式
        private static ValraTra_WeightRecordBLL _instance = null;
        private static readonly object SynObject = new object();
        /// <summary>
        /// 单一实例
        /// </summary>
        public static ValraTra_WeightRecordBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ValraTra_WeightRecordBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

    }

    /// <summary>
    /// 磅单 of the ValraTra platform (pmw3_weight_info in its database): SaveWeight replaces the
    /// row of the same bill number, with the project id as phid_pc.
    /// </summary>
    public class ValraTra_WeightInfoBLL : ThirdPartyDB<pmw3_weight_infoEntity>
    {
        private static ValraTra_WeightInfoBLL _instance = null;
        private static readonly object SynObject = new object();

        /// <summary>
        /// Built with the same double-checked locking; no constructor is declared, so the default
        /// public one is used.
        /// </summary>
        public static ValraTra_WeightInfoBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ValraTra_WeightInfoBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        public int SaveWeight(pmw3_weight_infoEntity model, string billno, long projectId)
        {
            // Set on the model before saving so the stored row carries the project id.
            model.phid_pc = projectId;
            // Deletion keys on the billno argument rather than on model.billno; deleting first
            // leaves a single row for that bill number after the save instead of a second one.
            Delete(w => w.billno == billno);
            return Save(model);
        }
    }
}
