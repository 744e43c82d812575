/*
 * Internal enum of three members valued 0, 1 and 2.
 */
namespace tvxml
{
	internal enum eqixt
	{
		rvfjh,
		hprzj,
		efcfb
	}
}
