/*
 * Modifier keys as distinct bit values, so several can be combined with bitwise OR.
 */
namespace basaq
{
   internal enum InputModifiers
   {
      Shift = 1,
      Alt = 2,
      Control = 4,
      Meta = 8,
   }
}
