/*
 * Single-method interface whose vqein returns an sssou, given an fccli, a name and a jcyzf.
 */
namespace grcdc
{
	internal interface buyjs
	{
		sssou vqein(fccli client, string name, jcyzf context);
	}
}
