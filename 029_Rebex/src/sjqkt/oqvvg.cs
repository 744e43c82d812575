/*
 * Int-backed two-member enum: ejkwy is 0 and kubgk is 1.
 */
namespace sjqkt;

internal enum oqvvg : int
{
	ejkwy = 0,
	kubgk = 1
}
