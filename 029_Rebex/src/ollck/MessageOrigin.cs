/*
 * Both is 4 by counting up from Remote; Local|Remote gives 3, which is Remote.
 */
namespace ollck;

internal enum MessageOrigin : byte
{
	Local = 1,

	Remote = 3,

	Both
}
