/*
 * Public enum of eight named values, numbered 0 through 7 by default.
 */
namespace tvxml
{
	public enum bhfey
	{
		hgwhb,
		
		dcvxm,
		
		qnwze,
		
		bfpcm,
		
		xirol,
		
		jinna,
		
		euqik,
		
		xdnae
	}
}
