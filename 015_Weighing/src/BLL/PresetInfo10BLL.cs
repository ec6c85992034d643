namespace Weighing.BLL
{
    /// <summary>
    /// Singleton access layer for the tenth preset table.
    /// </summary>
    public class PresetInfo10BLL : DataDB<Entity.PresetInfo10Entity>
    {
        /// <summary>
        /// Private so that only Instance is ever created.
        /// </summary>
        private PresetInfo10BLL()
        {
        }

        public static readonly PresetInfo10BLL Instance = new PresetInfo10BLL();

        /// <summary>
        /// The preset row of a vehicle: Field2 holds the plate (Field1 is the card), null when none.
        /// </summary>
        public Entity.PresetInfo10Entity GetByCar(string carNumber)
        {
            return Get(x => x.Field2 == carNumber);
        }
    }
}
