namespace Rebex.Mail
{
	/// <summary>
	/// Written from its callers (SaslExchange.cs): the constructor they call.
	/// </summary>
	internal abstract class Exchange
	{
		protected Exchange(Context context, ExchangeHost superExchange)
		{
		}
	}

	/// <summary>
	/// Written from its callers (SaslExchange.cs), which only pass it on or return it.
	/// </summary>
	internal class Context
	{
	}

	/// <summary>
	/// Written from its callers (SaslExchange.cs), which only pass it on or return it.
	/// </summary>
	internal class ExchangeHost
	{
	}

	/// <summary>
	/// Written from its callers (SaslExchange.cs), which only pass it on or return it.
	/// </summary>
	internal class ExchangeInformation
	{
	}
}
