/*
 * Public enum of two values, 0 and 1.
 */
namespace tvxml
{
	public enum jnkcw
	{
		nbnnt,
		cbwqc
	}
}
