/*
 * Intensity levels, not flags: BoldFaint 3 equals Bold plus Faint, and Blink 5 equals Bold plus
 * Italic, so bit tests give wrong answers.
 */
namespace idwzl
{
	internal enum GraphicIntensity : int
	{
		None        = 0,
		Bold        = 1,
		Faint       = 2,
		BoldFaint   = 3,
		Italic      = 4,
		Blink       = 5,
	}
}
