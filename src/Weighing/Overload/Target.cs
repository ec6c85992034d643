/*
 * Wraps a single Vehicle object in the vehicle property.
 */
namespace Weighing.Overload
{
    public class Target
    {
        private Vehicle _vehicle;

        public Vehicle vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
    }
}
