/*
 * Contract with a settable int wevkw, a bool test dxbgl, two buffer-range calls returning int, and
 * missg.
 */
namespace egurq;

internal interface nuole
{
	int wevkw { get; set; }

	bool dxbgl(int value);

	int efxlu(byte[] buffer, int offset, int count);

	int ukdyq(byte[] buffer, int offset, int count);

	void missg();
}
