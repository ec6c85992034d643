/*
 * Looks up vehicle records by card number, compared with Field1, or by plate, compared with
 * Field2. It uses one lazily created instance, and null or blank input returns null without a
 * query.
 */
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class CarFileBLL : DataDB<CarFileModel>
    {
        private CarFileBLL() { }
        public static CarFileBLL _instance;
        public static readonly object _lock = new object();
        public static CarFileBLL Instance
        {
            get
            {
                // Double-checked creation; the second test inside the lock stops two threads that
                // both saw null from each creating an instance.
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                            _instance = new CarFileBLL();
                    }
                }
                return CarFileBLL._instance;
            }
        }

        /// <summary>
        /// 根据卡编号返回车辆档案，若卡号为空则返回空
        /// </summary>
        /// <param name="cardId">卡号</param>
        /// <returns></returns>
        public CarFileModel GetCarFileByCardId(string cardId)
        {
            CarFileModel carModel = null;

            if (!string.IsNullOrWhiteSpace(cardId))
            {
                carModel = this.Get(o => o.Field1 == cardId);
            }

            return carModel;
        }

        /// <summary>
        /// 根据车牌号返回车辆档案，若车牌号为空则返回空
        /// </summary>
        /// <param name="plate">车牌号</param>
        /// <returns></returns>
        public CarFileModel GetCarFileByPlate(string plate)
        {
            CarFileModel carModel = null;

            if (!string.IsNullOrWhiteSpace(plate))
            {
                carModel = this.Get(o => o.Field2 == plate);
            }

            return carModel;
        }
    }
}
