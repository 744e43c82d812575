/*
 * Three parsing states that take the implicit values 0, 1 and 2.
 */
namespace bovsh
{
	internal enum ParsingState
	{
		State0,
		State1,
		State2
	}
}
