using System;
using System.Threading;
using static gp;

namespace przdo {
/// <summary>
/// Base class for objects that write to a log and carry a unique instance ID.
/// </summary>
public abstract class kykyy : yctqw, vhzez
{
	private string name;

	private string path;

	private int version;

	private tvybg savedState;

	/// <summary>
	/// Shared counter across all instances; Interlocked keeps IDs unique under concurrent
	/// construction.
	/// </summary>
	private static int lastId;

	private readonly int id;

	private readonly yxbur logContext;

	private static lppqo defaultLogger;

	private const string LogSensitiveDataKey = "LogSensitiveData";

	public abstract bool ekpbj { get; }

	public abstract bool ehyyb { get; }

	internal yxbur izsgz => logContext;

	public static lppqo rwtku
	{
		get => defaultLogger;
		set => defaultLogger = value;
	}

	public virtual string lnths
	{
		get => name;
		protected set => name = value;
	}

	public virtual string edmor
	{
		get => path;
		protected set => path = value;
	}

	public virtual int puuoi
	{
		get => version;
		protected set => version = value;
	}

	public virtual lppqo dltqe
	{
		get => logContext.kupcx;
		set => logContext.kupcx = value;
	}

	protected internal int jszqy => id;

	/// <summary>
	/// Returns a hash code for this instance.
	/// </summary>
	public override int GetHashCode()
	{
		// The hash is the instance ID, which stays fixed for the lifetime of the object.
		return id;
	}

	internal void ktucg(yanmq value)
	{
		savedState = vdyep.onwkl(value);
	}

	internal void zrxji(yanmq value)
	{
		wxuft.jzbsq(dltqe, value, savedState, GetType(), jszqy);
	}

	protected kykyy()
	{
		id = Interlocked.Increment(ref lastId);
		// The logger is taken from rwtku at construction, so changing the default later does not
		// affect existing instances.
		logContext = new yxbur(GetType(), id, rwtku);
	}

	internal void wasww(jvmqm level, string area, string message)
	{
		izsgz.nlbcj(level, area, message);
	}

	internal void euwdv(jvmqm level, string area, string format, params object[] args)
	{
		dulks.jwawn(izsgz, level, area, format, args);
	}

	internal void muoxt(jvmqm level, string area, string message, byte[] buffer, int offset, int count)
	{
		izsgz.htcce(level, area, message, buffer, offset, count);
	}

	/// <summary>
	/// Gets the configuration value.
	/// </summary>
	/// <param name="name">Requested configuration value name.</param>
	/// <returns></returns>
	/// <exception cref="T:System.InvalidOperationException">Requested item is not defined.</exception>
	object vhzez.bbsxf(string name)
	{
		// Only one configuration name is supported; every other name throws
		// InvalidOperationException.
		if (name == he(27897))
		{
			return izsgz.mdetz;
		}

		throw new InvalidOperationException(he(27850));
	}

	/// <summary>
	/// Sets the configuration value.
	/// </summary>
	/// <param name="name">The requested configuration value name.</param>
	/// <param name="value">The value to be set.</param>
	void vhzez.kblaj(string name, object value)
	{
		if (name == he(27897))
		{
			// A value that is not a bool throws InvalidCastException.
			izsgz.mdetz = (bool)value;
			return;
		}

		throw new InvalidOperationException(he(27850));
	}
}
}
