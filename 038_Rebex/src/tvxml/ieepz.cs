/*
 * Enum valued 0, 1, then 3 to 6, then 15.
 */
namespace tvxml
{
	internal enum ieepz
	{
		vujgr,
		
		xnceb,
		sbkwc = 3,
		fyyap,
		afalq,
		esyyl,
		pmams = 15,
	}
}
