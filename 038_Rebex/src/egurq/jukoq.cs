/*
 * Public enum with explicit values 0 to 3, with goooj as the default.
 */
namespace egurq;

public enum jukoq
{
	goooj = 0,
	wwman = 1,
	ihgfm = 2,
	zixyy = 3
}
