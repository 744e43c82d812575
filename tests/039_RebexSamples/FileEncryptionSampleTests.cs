using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests.Part039;

// The sample's start (039_RebexSamples/FileEncryption.csproj, referenced by tests/Tests.csproj) run in-process.
[Collection("Console")]
public class FileEncryptionSampleTests : IDisposable
{
	private readonly string folder = Directory.CreateTempSubdirectory("fileenc-sample-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	private static string Run(params string[] args)
	{
		MethodInfo main = Type.GetType("Rebex.Samples.Program, FileEncryption", true).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			main.Invoke(null, new object[] { args });
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	[Fact]
	public void BadArgumentsShowTheUsage()
	{
		string output = Run("encrypt", "only-one");
		Assert.Contains("encrypt|decrypt <source file> <destination file> password [overwrite]", output);
		Assert.Contains("Error: Invalid number of arguments.", output);
		Assert.Contains("Error: Unknown option specified: always", Run("encrypt", "a", "b", "pw", "always"));
	}

	[Fact]
	public void EncryptThenDecryptThroughTheStart()
	{
		string plain = Path.Combine(folder, "plain.txt"), encrypted = Path.Combine(folder, "plain.enc"), back = Path.Combine(folder, "back.txt");
		File.WriteAllText(plain, "the sample's own text");

		Assert.Equal("File successfully encrypted." + Environment.NewLine, Run("encrypt", plain, encrypted, "secret"));
		Assert.Contains("already exists", Run("ENCRYPT", plain, encrypted, "secret"));
		Assert.Equal("File successfully encrypted." + Environment.NewLine, Run("encrypt", plain, encrypted, "secret", "overwrite"));
		Assert.Equal("File successfully decrypted." + Environment.NewLine, Run("decrypt", encrypted, back, "secret"));
		Assert.Equal("the sample's own text", File.ReadAllText(back));
	}
}
