/*
 * Public enum of four values starting at 1, so 0 names no member.
 */
namespace tvxml
{
	public enum bnvdh
	{
		dmgfp = 1,
		
		pqijt,
		
		yhzfu,
		zssem,
	}
}
