/*
 * Contract whose three methods each return an okumz: one without input, one from an mhunf, one
 * from a bvqng.
 */
namespace tvxml
{
	internal interface bsfsa
	{
		okumz favba();
		okumz kuofb(mhunf value);
		okumz mgcxs(bvqng value);
	}
}
