/*
 * Wraps a single Vehicle reference in a settable property, nothing more.
 */
namespace Weighing.Pribera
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
