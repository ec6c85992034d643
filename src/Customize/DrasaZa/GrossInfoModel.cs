/*
 * Reuses WeightModel's fields unchanged under a separate type name.
 */
namespace Customize.DrasaZa
{
    public class GrossInfoModel : WeightModel
    {
    }
}
