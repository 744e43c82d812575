/*
 * Three channel states, numbered from Idle at zero through Closed at two.
 */
namespace basaq
{
   internal enum ChannelState
   {
      Idle = 0,
      Open = 1,
      Closed = 2,
   }
}
