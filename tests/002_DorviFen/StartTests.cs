using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using DorviFen;
using Rebex.CmdParse;
using Rebex.CmdParse.Errors;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Users;
using Xunit;

namespace Tests.Part002;

/// <summary>
/// The tests that read the console's output run alone, so that no other test writes into it.
/// </summary>
[CollectionDefinition("Console", DisableParallelization = true)]
public class ConsoleCollection
{
}

/// <summary>
/// The start's verbs, joined as SftpServerCli.Main joins them: parse, take the verb's options, build
/// the container, hand the verb to ConsoleAppVerbHandler.
/// </summary>
[Collection("Console")]
public partial class StartTests
{
	// A "data" folder beside the program holds its users' database (AppPaths.DataDirectory). Made when the
	// tests load, before any test reads AppPaths, which settles its folder once.
	[ModuleInitializer]
	internal static void MakeDataFolder() => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "data"));

	private static ParseResult Parse(params string[] args) => VerbParser.Parse(ConsoleAppVerbHandler.SupportedVerbTypes, args);

	internal static IDisposable Run(params string[] args)
	{
		Assert.True(VerbParser.TryGetOptions(Parse(args), "dorvifen", out var options));
		var appSettings = new settings();
		appSettings.ApplyOptions(options);
		using var container = ContainerSetup.CreateContainer(appSettings);
		return new ConsoleAppVerbHandler(container.Kernel).HandleVerb(options);
	}

	[Fact]
	public void UserAddedWithPasswordIsListed()
	{
		string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		// The name comes after the options, as the verb's usage line has it ("user add [<options>] <username>").
		Assert.Null(Run("user", "add", "--password", "secret", "--root", root, name));

		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			Assert.Null(Run("user", "list"));
		}
		finally
		{
			Console.SetOut(console);
			Run("user", "delete", name);
		}

		Assert.Contains(name, output.ToString().Split('\n', StringSplitOptions.TrimEntries));
	}

	// An RSA key made with ssh-keygen (the one of tests/058_Rebex/UserKeysTests.cs) and its SHA-256 fingerprint.
	private const string KeyLine = "ssh-rsa AAAAB3NzaC1yc2EAAAADAQABAAAAgQCgQqvZ2gH44da3seDxj0ANSF2Qua2dTJ6RcZVGs5Vd1lC1eXB+96wzPQlusS/CFgz4h1hOuJLbbL98QGdVFQwPh49g6fDKFF6+sntbn/GIJf1WSE9HQYPO5ZYU5f06nXJbNPmdlhUskbo/XN4PE4yCC1XJlVus+5DIDUkF2s2muQ== bob@test";
	private const string Sha256Fingerprint = "ysLF1R6Ib6v6TH0dmwVA+gUm2CjUzvXt3qBwXw5UeS4";

	[Fact]
	public void KeyAddedToAUserIsStoredWithIt()
	{
		string name = "k" + Guid.NewGuid().ToString("N").Substring(0, 12);
		Assert.Null(Run("user", "add", "--password", "secret", name));
		try
		{
			Assert.Null(Run("user", "key", "add", "--user", name, "--key", KeyLine));

			using var container = ContainerSetup.CreateContainer(new settings());
			Assert.True(container.Resolve<UserMan>().GetUser(name, out var user));
			Assert.Equal(Sha256Fingerprint, Convert.ToBase64String(Assert.Single(user.Keys).Fingerprint).TrimEnd('='));
		}
		finally
		{
			Run("user", "delete", name);
		}
	}

	[Fact]
	public void UpdatedPasswordReplacesTheOldOne()
	{
		string name = "p" + Guid.NewGuid().ToString("N").Substring(0, 12);
		Assert.Null(Run("user", "add", "--password", "secret", name));
		try
		{
			Assert.Null(Run("user", "update", "--password", "other", name));

			using var container = ContainerSetup.CreateContainer(new settings());
			var users = container.Resolve<UserMan>();
			Assert.True(users.GetUser(name, out var user));
			Assert.True(users.ValidatePassword(user, "other"));
			Assert.False(users.ValidatePassword(user, "secret"));
		}
		finally
		{
			Run("user", "delete", name);
		}
	}

	[Fact]
	public void InspectWritesTheUserAsJson()
	{
		string name = "i" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string root = Directory.CreateTempSubdirectory().FullName;
		Assert.Null(Run("user", "add", "--password", "secret", "--root", root, name));

		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			Assert.Null(Run("user", "inspect", name));
		}
		finally
		{
			Console.SetOut(console);
			Run("user", "delete", name);
		}

		var json = JsonNode.Parse(output.ToString());
		Assert.Equal(name, (string)json["name"]);
		Assert.Equal(root, (string)json["pathMappings"][0]["physicalPath"]);
	}

	[Fact]
	public void UserVerbWithoutNameIsRejected()
	{
		var result = Parse("user", "add", "--password", "secret");

		var notParsed = Assert.IsType<NotParsed>(result);
		Assert.IsType<UserAddCliOptions>(notParsed.Instance);
		Assert.Contains(notParsed.BindingResult.Errors, e => e is ValueMissingError);
		Assert.False(VerbParser.TryGetOptions(result, "dorvifen", out var options));
		Assert.Null(options);
	}

	[Fact]
	public void LockTakesATimeSpanOnlyBeforeTheUserName()
	{
		Assert.True(VerbParser.TryGetOptions(Parse("user", "update", "--lock", "alice"), "dorvifen", out var options));
		var untimed = Assert.IsType<UserUpdateCliOptions>(options);
		Assert.True(untimed.Lock.IsPresent && !untimed.Lock.HasValue);
		Assert.Equal("alice", untimed.Username);

		Assert.True(VerbParser.TryGetOptions(Parse("user", "update", "--lock", "2h", "alice"), "dorvifen", out options));
		var timed = Assert.IsType<UserUpdateCliOptions>(options);
		Assert.Equal("2h", timed.Lock.ValueOrDefault);
		Assert.Equal("alice", timed.Username);
	}
}
