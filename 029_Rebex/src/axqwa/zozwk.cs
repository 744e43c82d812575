/*
 * Timeout settings whose properties each read from an optional overrides object when one exists
 * and otherwise from the base class values. lgemh, ailyp and sqgrh normalize a value and build
 * that overrides object with dbaix, chaining onto any earlier overrides rather than the base.
 */
using System;

namespace axqwa;

internal class zozwk : qtiyd
{
	private qtiyd overrides;

	public override TimeSpan jmizi
	{
		get
		{
			if (overrides != null)
			{
				return overrides.jmizi;
			}
			return base.jmizi;
		}
	}

	public override TimeSpan erbre
	{
		get
		{
			if (overrides != null)
			{
				return overrides.erbre;
			}
			return base.erbre;
		}
	}

	public override TimeSpan ieckr
	{
		get
		{
			if (overrides != null)
			{
				return overrides.ieckr;
			}
			return base.ieckr;
		}
	}

	public override int rlfep
	{
		get
		{
			if (overrides != null)
			{
				return overrides.rlfep;
			}
			return base.rlfep;
		}
	}

	/// <summary>
	/// Reads the same source as rlfep, but iqgll turns zero or negative values into -1.
	/// </summary>
	public int voocv
	{
		get
		{
			if (overrides != null)
			{
				return iqgll(overrides.rlfep);
			}
			return iqgll(base.rlfep);
		}
	}

	public override int gsvum
	{
		get
		{
			if (overrides != null)
			{
				return overrides.gsvum;
			}
			return base.gsvum;
		}
	}

	public int upcis
	{
		get
		{
			if (overrides != null)
			{
				return iqgll(overrides.gsvum);
			}
			return iqgll(base.gsvum);
		}
	}

	public override int xdato
	{
		get
		{
			if (overrides != null)
			{
				return overrides.xdato;
			}
			return base.xdato;
		}
	}

	public zozwk(TimeSpan firstTimeout, TimeSpan secondTimeout, TimeSpan thirdTimeout)
		: base(firstTimeout, secondTimeout, thirdTimeout)
	{
	}

	public zozwk(TimeSpan firstTimeout, TimeSpan secondTimeout)
		: base(firstTimeout, secondTimeout)
	{
	}

	public zozwk(int firstTimeout, int secondTimeout, int thirdTimeout)
		: base(firstTimeout, secondTimeout, thirdTimeout)
	{
	}

	public zozwk(int firstTimeout, int secondTimeout)
		: base(firstTimeout, secondTimeout)
	{
	}

	public zozwk(TimeSpan timeout)
		: base(timeout)
	{
	}

	public zozwk(int timeout)
		: base(timeout)
	{
	}

	/// <summary>
	/// Passes the value as both dbaix arguments; ailyp sets only the first and sqgrh only the
	/// second, passing null for the other.
	/// </summary>
	public void lgemh(int timeout)
	{
		int normalized = NormalizeTimeout(timeout);
		overrides = ((overrides == null) ? dbaix(normalized, normalized) : overrides.dbaix(normalized, normalized));
	}

	public void ailyp(int timeout)
	{
		int normalized = NormalizeTimeout(timeout);
		overrides = ((overrides == null) ? dbaix(normalized, null) : overrides.dbaix(normalized, null));
	}

	public void sqgrh(int timeout)
	{
		int normalized = NormalizeTimeout(timeout);
		overrides = ((overrides == null) ? dbaix(null, normalized) : overrides.dbaix(null, normalized));
	}

	/// <summary>
	/// Values below -1 throw, and -1 or 0 become -1. Values from 1 to 999 rise to 1000, so 500
	/// becomes 1000, while 1000 and above are kept.
	/// </summary>
	private static int NormalizeTimeout(int timeout)
	{
		if (timeout < -1)
		{
			throw mmjgo.cfymi("value", timeout, "Timeout is out of range of valid values.");
		}
		if (timeout <= 0)
		{
			return -1;
		}
		if (timeout >= 1000)
		{
			return timeout;
		}
		return 1000;
	}

	/// <summary>
	/// Positive values pass through; 0 or any negative value becomes -1.
	/// </summary>
	public static int iqgll(int timeout)
	{
		if (timeout > 0)
		{
			return timeout;
		}
		return -1;
	}
}
