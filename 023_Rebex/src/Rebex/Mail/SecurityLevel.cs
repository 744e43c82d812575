namespace Rebex.Mail
{
	/// <summary>
	/// Written from its one caller, SmtpSecurity, with the members it names.
	/// </summary>
	internal enum SecurityLevel
	{
		Lowest,
		Highest,
	}
}
