/*
 * An interface with read-only properties and methods; vtubi takes seven arguments, including a
 * csqpu and a qboqb.
 */
namespace egurq
{
	internal interface cayfo
	{
		int egmdo { get; }

		string ghtzm { get; }

		qboqb ophoj { get; }

		csqpu tzzxl { get; }

		bool ugfoo { get; }

		void rejqh();

		void vtubi(int p0, string p1, csqpu p2, bool p3, qboqb p4, int p5, hfyok<pusst> p6);

		int cbuqi();

		int dywff();
	}
}
