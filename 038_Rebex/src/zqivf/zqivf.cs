/*
 * Wraps non-null values for an optional type: the factory rejects null before building a Some, and
 * the Value getter throws when a Some was default-constructed and so holds nothing.
 */
using System;
using System.Diagnostics;

namespace zqivf;

[DebuggerStepThrough]
internal abstract class Optional
{
	public const string NoneText = "<None>";

	public const string SomeFormat = "Some {0}";

	public const string EmptyMessage = "Optional is empty (none).";

	public static mrcjx<T0> Some<T0>(T0 p0)
	{
		if (p0 == null)
		{
			throw new ArgumentNullException();
		}
		return new Some<T0>(p0);
	}

	public static mrcjx<T0> None<T0>()
	{
		return mrcjx<T0>.znhez;
	}

	protected Optional()
	{
	}
}
[DebuggerStepThrough]
internal struct Some<T0>
{
	private const string NotInitializedMessage = "Some is not initialized!";

	private readonly T0 value;

	public T0 Value
	{
		get
		{
			// A default(Some<T0>) skips the constructor and leaves value null, so this check is
			// what catches that case.
			if (value == null)
			{
				throw new InvalidOperationException(NotInitializedMessage);
			}
			return value;
		}
	}

	public Some(T0 p0)
	{
		this = default(Some<T0>);
		if (p0 == null)
		{
			throw new ArgumentNullException("value");
		}
		value = p0;
	}
}
[DebuggerStepThrough]
internal struct NoneValue
{
	public static readonly NoneValue Instance;

	static NoneValue()
	{
	}
}
