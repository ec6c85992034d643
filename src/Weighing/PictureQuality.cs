/*
 * Holds three integer picture quality constants, numbered from zero upward.
 */
namespace Weighing
{
    class PictureQuality
    {
        public const int BEST = 0;
        public const int BETTER = 1;
        public const int General = 2;
    }
}
