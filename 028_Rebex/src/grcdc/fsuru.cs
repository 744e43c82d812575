/*
 * Four sequential values, hbxir being zero and xcqxi three.
 */
namespace grcdc {
	internal
	enum fsuru
	{
		hbxir = 0,
		ictbj,
		xvvpy,
		xcqxi

	}
}
