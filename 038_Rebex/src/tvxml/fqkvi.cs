/*
 * Ordered levels 10 to 40 in steps of ten, with hgwen at int.MaxValue above all.
 */
namespace tvxml
{
	public enum fqkvi
	{
		sqkpi = 10,
		
		bjcoc = 20,
		
		wdyyd = 30,
		
		liyss = 40,
		
		hgwen = int.MaxValue,
	}
}
