/*
 * An internal TLS 1.3 exception whose constructors hand message, inner exception and details to
 * the base type, plus one that records a context.
 */
using System;
using Rebex.Net.Tls13;

namespace krqyc;

internal class Tls13InternalException : Tls13Exception
{
	public Tls13InternalException()
	{
	}

	public Tls13InternalException(utsis<axmus> details)
		: base(details)
	{
	}

	public Tls13InternalException(string message)
		: base(message)
	{
	}

	public Tls13InternalException(string message, utsis<axmus> details)
		: base(message, details)
	{
	}

	public Tls13InternalException(string message, Exception innerException, utsis<axmus> details)
		: base(message, innerException, details)
	{
	}

	public Tls13InternalException(string message, Exception innerException)
		: base(message, innerException)
	{
	}

	public Tls13InternalException(string message, Exception innerException, bwrnz context)
		: base(message, innerException)
	{
		// This overload passes no details to the base and instead stores the context in the
		// inherited yfovd field.
		yfovd = context;
	}
}
