/*
 * Start, Body and End valued 0 to 2, with Start as the default.
 */
namespace ojdnq;

internal enum ParseState
{
	Start = 0,
	Body,
	End
}
