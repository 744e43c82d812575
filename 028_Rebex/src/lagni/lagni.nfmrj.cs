/*
 * Four values, where ofosa is zero and so is the default.
 */
namespace lagni
{
	using Rebex.Net.Servers;

	internal enum nfmrj
	{
		ofosa,
		siszm,
		tiwsv,
		kkhnt
	}
}
