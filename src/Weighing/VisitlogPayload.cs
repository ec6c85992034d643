/*
 * Wraps a VisitlogParams under a property named _params, whose backing field is _visitlogParams.
 */
namespace Weighing
{
    public class VisitlogPayload
    {
        private VisitlogParams _visitlogParams;

        public VisitlogParams _params
        {
            get
            {
                return this._visitlogParams;
            }
            set
            {
                this._visitlogParams = value;
            }
        }
    }
}
