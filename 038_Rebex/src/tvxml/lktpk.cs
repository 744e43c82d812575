/*
 * Public enum of four values, 1 to 4.
 */
namespace tvxml
{
	public enum lktpk
	{
		mbpyk = 1,
		xzuuq,
		rfjzl,
		syecc
	}
}
