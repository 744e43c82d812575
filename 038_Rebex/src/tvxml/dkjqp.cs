/*
 * Enum of single-bit values from 1 to 131072, followed by three wider masks.
 */
namespace tvxml
{
	enum dkjqp : int
	{
		eesdl = 1,
		okekj = 2,
		cqktq = 4,
		avcos = 8,
		dymzr = 16,
		hjtxt = 32,
		jwxyz = 64,
		jcifi = 128,
		xtxfl = 256,
		oqfem = 512,
		zlaml = 1024,
		xpphv = 2048,
		vqmhk = 4096,
		nqlpg = 8192,
		lobzu = 16384,
		nocax = 32768,
		dprxh = 65536,
		pzsks = 131072,
		
		sbzuc = 15728816,
		gieky = 251658296,
		/// <summary>
		/// int.MaxValue: every bit set except the sign bit.
		/// </summary>
		buzki = 2147483647
	}
}
