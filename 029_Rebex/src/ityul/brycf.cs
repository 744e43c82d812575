/*
 * Extends acjei with one method building a cbewh from a source, a size, options and a context.
 */
namespace ityul { 
	internal interface brycf : acjei { 
		cbewh vwcsy(cxkll source, int size, jkapw options, fhupf context); 
	}
}
