/*
 * Public enum with explicit values 0 to 9, with cnqej as the default.
 */
namespace egurq;

public enum tizzc
{
	cnqej = 0,
	vsejo = 1,
	lmoqt = 2,
	afoqg = 3,
	ikafg = 4,
	psauz = 5,
	rpodi = 6,
	uetit = 7,
	wfnww = 8,
	iodbx = 9
}
