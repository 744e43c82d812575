using System;

namespace MailInternals;

/// <summary>
/// Separate type so mail-handling failures can be caught apart from general errors; being internal,
/// code outside this assembly can only catch it as Exception.
/// </summary>
internal class InternalMailException : System.Exception
{
	/// <summary>
	///     Initializes a new instance of the <see cref="InternalMailException" /> class.
	/// </summary>
	public InternalMailException()
	{
	}

	/// <summary>
	///     Initializes a new instance of the <see cref="InternalMailException" /> class.
	/// </summary>
	/// <param name="message">Message.</param>
	public InternalMailException(string message)
		: base(message)
	{
	}

	/// <summary>
	///     Initializes a new instance of the <see cref="InternalMailException" /> class.
	/// </summary>
	/// <param name="message">Message.</param>
	/// <param name="innerException">Inner exception.</param>
	public InternalMailException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
