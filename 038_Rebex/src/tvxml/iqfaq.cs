/*
 * Node contract extending gtrza with iqfaq and gtgbp enumerations, fkrrj, and fpwso returning a
 * bdywb.
 */
namespace tvxml
{
	using System.Collections.Generic;
	
	internal interface iqfaq : gtrza
	{
		IEnumerable<iqfaq> kdmpt();
		IEnumerable<gtgbp> fokhe();

		gtrza fkrrj(gtrza wtltw);

		bdywb fpwso();
	}
}
