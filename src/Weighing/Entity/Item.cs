/*
 * Pairs a display name with an integer value; ToString returns Name, so any list that shows the
 * object as text shows its name.
 */
namespace Weighing.Entity
{
    public class Item
    {
        /// <summary>
        /// The parameterless constructor leaves Name null and Value zero until they are set.
        /// </summary>
        public Item() { }
        public Item(string name, int value)
        {
            Name = name;
            Value = value;
        }
        //key对应Display，所以命名必须一致
        public string Name { get; set; }
        //value对应Value，所以命名必须一致
        public int Value { get; set; }
        //初始化Display
        public override string ToString()
        {
            return Name;
        }
    }
}
