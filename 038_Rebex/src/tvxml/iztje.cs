/*
 * Public enum of nineteen members numbered 1 through 19, so mygfx is 19.
 */
namespace tvxml
{
	public enum iztje
	{
		mxeoz = 1,
		
		lcmcd,
		
		fplxa,
		
		xoudh,
		
		wllyn,
		
		rqsfk,
		
		lkjtm,
		
		uzicc,
		
		wtoau,
		
		cktzx,
		
		jxsuy,
		
		gwlyz,
		
		ynblo,
		
		nfoht,
		
		dtcdr,
		
		cqmkt,
		
		iosfm,
		
		icrkk,
		
		mygfx
	}
}
