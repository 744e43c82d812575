namespace Rebex.Mail
{
	/// <summary>
	/// Written from its one caller, LoginSettings, with the members it names.
	/// </summary>
	internal enum AuthenticationOrder
	{
		First,
		Second,
	}
}
