/*
 * Extends xwukk with the read-only boolean abusa.
 */
namespace tvxml
{
	internal interface ftqsa : xwukk
	{
		bool abusa { get; }
	}
}
