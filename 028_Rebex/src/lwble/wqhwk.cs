/*
 * Numbers six members from wrdpq 0 to ihfye 5; sobix.msvnf returns one.
 */
namespace lwble;

internal enum wqhwk {
	wrdpq = 0,
	pkmwi,
	zjqwd,
	yisqp,
	zhcss,
	ihfye,
}
