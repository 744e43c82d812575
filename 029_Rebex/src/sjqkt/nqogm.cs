/*
 * Int-backed enum of four consecutive values, vqvoi 0 through exdlc 3.
 */
namespace sjqkt;

internal enum nqogm : int
{
	vqvoi = 0,
	ditph = 1,
	gxfvf = 2,
	exdlc = 3
}
