/*
 * Byte-backed enum with values 0, 1 and 2.
 */
namespace tvxml
{
	enum micii : byte
	{
		zvylo,
		cygqc,
		wlhcy
	}
}
