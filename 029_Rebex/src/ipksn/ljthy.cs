/*
 * Algorithm lookup: string-keyed methods return name arrays, a HashingAlgorithm, an IKeyExchange
 * and other objects, while nijfi returns a bool with DiffieHellmanParameters for an int through an
 * out parameter.
 */
namespace ipksn
{
	internal interface ljthy
	{
		bool geapb { get; }
		string[] ocrmn(string p0);
		Rebex.Security.Cryptography.HashingAlgorithm ealmu(string p0);
		bool nijfi(int p0, out Rebex.Security.Cryptography.DiffieHellmanParameters p1);
		int[] lpbbm();
		string[] yshcj();
		IKeyExchange yxgwm(string p0);
		string[] wjmxr(string p0);
		gbpcp clyad(string p0, bool p1);
		string[] klimc(string p0);
		jpxmn tmksz(string p0);
		string[] bolin();
		System.Nullable<int> vxykm(string p0);
		string[] ixidz();
	}
}
