namespace Rebex.SftpServer.Users
{
	/// <summary>
	/// Texts of the user management (UserMan, UserUtil): no resource file of the part holds them, so they stand here.
	/// </summary>
	internal static class Strings
	{
		public const string EXSrvInitFuncValidator = "userValidatorFunc";
		public const string EXSrvInitUserStore = "userStore";
		public const string SrvUserCreated = "User {Username} has been created";
		public const string UValiUsername = "Username";
		public const string ExUserAdmUsername = "User";
	}

	/// <summary>
	/// Names of the user validator's rule sets that UserMan and UserUtil ask for.
	/// </summary>
	internal static class Ruleset
	{
		public const string Create = "Create";
		public const string Import = "Import";
	}
}
