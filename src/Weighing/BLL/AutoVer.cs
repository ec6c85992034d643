/*
 * AutoVer adds nothing to StandardVer and passes dogVerType straight to the base constructor.
 */
namespace Weighing.BLL
{
    /// <summary>
    /// 自动版本
    /// </summary>
    public class AutoVer:StandardVer
    {
        public AutoVer(DogVerType dogVerType) : base(dogVerType) { }
    }
}
