/*
 * Supplies a product descriptor by building a new fhbny instance on every call.
 */
namespace lwble;

internal static class AssemblyProduct
{
	public static fhbny GetProduct()
	{
		return new fhbny(cnwbg.kayla, bc.cg(5191), 9230, bc.cg(5196), bc.cg(5239), jpsic.tnetr);
	}
}
