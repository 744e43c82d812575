/*
 * Factory methods that each wrap a given upywr in a different lqrap implementation; upywr
 * descriptors store one of them as their factory and call it from xxtdd.
 */
namespace tzguv;

internal static class dogsd
{
	public static lqrap mpwwl(upywr algorithm)
	{
		return new jaykz(algorithm);
	}

	public static lqrap gwdak(upywr algorithm)
	{
		return new dxqti(algorithm);
	}

	public static lqrap pciqo(upywr algorithm)
	{
		return new ztpng(algorithm);
	}

	public static lqrap nfqwc(upywr algorithm)
	{
		return new pdzsb(algorithm);
	}

	public static lqrap clizq(upywr algorithm)
	{
		return new riira(algorithm);
	}

	public static lqrap tcsfk(upywr algorithm)
	{
		return new zesow(algorithm);
	}

	public static lqrap lxypw(upywr algorithm)
	{
		return new aonhc(algorithm);
	}
}
