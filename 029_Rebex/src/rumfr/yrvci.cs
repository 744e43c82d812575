/*
 * Adds read-only access to a peodq and an integer on top of ydnej's asynchronous method.
 */
namespace rumfr
{
	internal interface yrvci : ydnej
	{
		peodq kmiib
		{
			get;
		}

		int kunhg
		{
			get;
		}
	}
}
