/*
 * Public enum valued 0, 1, 2 and then 4, skipping 3.
 */
namespace tvxml
{
	public enum fglef
	{
		wvhrq,

		npaxg,

		hvnkh,

		zfztz = 4
	}
}
