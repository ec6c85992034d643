/*
 * Declares an empty class in the Weighing namespace, with no members or behavior.
 */
namespace Weighing
{
    class CustomConstant
    {
    }
}
