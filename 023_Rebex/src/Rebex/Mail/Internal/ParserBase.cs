namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its callers (ResponseParserBase.cs, ResultParserBase.cs): the constructor they call.
	/// </summary>
	internal abstract class ParserBase
	{
		protected ParserBase(ParserContext context, ParserSettings settings)
		{
		}

		protected ParserBase(ParserContext context, ParserOptions options)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ResponseParserBase.cs, ResultParserBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ParseResult
	{
	}

	/// <summary>
	/// Written from its callers (ResponseParserBase.cs, ResultParserBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ParserContext
	{
	}

	/// <summary>
	/// Written from its callers (ResponseParserBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ParserSettings
	{
	}

	/// <summary>
	/// Written from its callers (ResultParserBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ParserOptions
	{
	}
}
