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

        /// <summary>
        /// 车辆尺寸采集: writes a vehicle's measured length, width and height into its car file row
        /// (Field2 the plate); the rows affected, 0 when the plate has no car file. No file shows the
        /// car file's size columns: their names are hidden strings.
        /// </summary>
        public int SaveCarDimenssions(string carNumber, int length, int width, int height)
        {
            return db.Execute($"update {TableName} set {Comm.Extensions.JoinStr()}=@0,{Comm.Extensions.JoinStr()}=@1,{Comm.Extensions.JoinStr()}=@2 where Field2=@3", length, width, height, carNumber);
        }
    }
}
