/*
 * Holds the weighbridge settings table as one lazily created shared object. It can look up the
 * first enabled bridge and update the unit and weight limits, either for every row or for one
 * meter.
 */
using System.Linq;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class WeighbridgeSettingBLL : BaseDB<WeighbridgeSettingEntity>
    {
        private WeighbridgeSettingBLL() { }
        private static readonly object objLock = new object();

        private static WeighbridgeSettingBLL _instance = null;
        public static WeighbridgeSettingBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (objLock)
                    {
                        if (_instance == null)
                        {
                            // The double null check around the lock creates only one instance when
                            // several threads race.
                            _instance = new WeighbridgeSettingBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Calls GetList each time it is read and returns the first row whose Enble flag is set, or
        /// null if no row is enabled.
        /// </summary>
        public WeighbridgeSettingEntity FirstEnableBridge => GetList().FirstOrDefault(m => m.Enble);

        /// <summary>
        /// Updates the unit and the weight limits of every row (the callers of other versions name
        /// no meter and no scale division) and returns the affected row count.
        /// </summary>
        public int UpdateUnit(string unit, string morethan, string lessthan, string oscillation)
        {
            // The values are listed in the same order as the named placeholders in the statement.
            return db.Execute("UPDATE `weighbridgesetting` SET `Unit`=?Unit, `Morethan`=?Morethan, `Lessthan`=?Lessthan, `Oscillation`=?Oscillation;", new object[] { unit, morethan, lessthan, oscillation });
        }

        public int UpdateUnit(string unit, string morethan, string lessthan, string oscillation, int scaleDivision, int meterId)
        {
            // Only rows whose WeighbridgeMeterId equals meterId change, and this overload also
            // sets ScaleDivision. If no row matches, nothing is updated.
            var result = db.Execute("UPDATE `weighbridgesetting` SET `Unit`=?Unit, `Morethan`=?Morethan, `Lessthan`=?Lessthan, `Oscillation`=?Oscillation, `ScaleDivision`=?ScaleDivision WHERE  `WeighbridgeMeterId`=?WeighbridgeMeterId;", new object[] { unit, morethan, lessthan, oscillation, scaleDivision, meterId });
            return result;
        }
    }
}
