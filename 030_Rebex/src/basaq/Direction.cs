/*
 * Two directions; Forward is zero, so it is the enum's default value.
 */
namespace basaq
{
   internal enum Direction
   {
      Forward = 0,
      Backward = 1,
   }
}
