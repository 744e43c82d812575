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
	/// The user validator's rule sets that UserMan asks for: a new user also gets the "name" rules
	/// (user name pattern, no Windows account without Windows sign-in); an update runs the default rules.
	/// </summary>
	internal static class Ruleset
	{
		public static readonly string[] Create = UserValidator.PublicKeyRuleSets;
		public static readonly string[] Import = UserValidator.DefaultRuleSets;
	}
}
