namespace Rebex.Mail.Formatting
{
	/// <summary>
	/// Written from its one caller, FormattingOptions, with the members it names.
	/// </summary>
	internal enum NewLineMode
	{
		DotNet,
		CrLf,
	}
}
