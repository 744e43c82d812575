namespace Rebex.Mail.Data
{
	/// <summary>
	/// Written from its one caller, ValueTreating, with the members it names.
	/// </summary>
	internal enum SubstringPosition
	{
		Lead,
		Middle,
	}
}
