/*
 * Shared data-access instance for PresetInfo1 rows that can map a Field2 name to its Field1 code.
 */
namespace Weighing.BLL
{
    public class PresetInfo1BLL : DataDB<Entity.PresetInfo1Entity>
    {
        private PresetInfo1BLL()
        {
        }

        public static readonly PresetInfo1BLL Instance = new PresetInfo1BLL();

        public string GetSupplierCodeByName(string name)
        {
            // The as cast gives null if the result is not a PresetInfoEntity, and then null is
            // returned.
            var result = Get(p => p.Field2 == name) as Entity.PresetInfoEntity;
            return result?.Field1;
        }
    }
}
