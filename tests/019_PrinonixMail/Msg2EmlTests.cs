using System;
using System.IO;
using System.Reflection;
using System.Text;
using Tests.Part023;
using Xunit;

namespace Tests.Part019;

// The sample's Main writes to the console: its tests run one at a time.
[CollectionDefinition("Msg2Eml console", DisableParallelization = true)]
public class Msg2EmlConsole
{
}

[Collection("Msg2Eml console")]
public class Msg2EmlTests
{
	private static (int exitCode, string output) RunSample(params string[] args)
	{
		var main = Assembly.Load("Msg2Eml").EntryPoint;
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			return ((int)main.Invoke(null, new object[] { args }), output.ToString());
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	[Fact]
	public void WithoutArgumentsTheUsageIsShown()
	{
		var (exitCode, output) = RunSample();
		Assert.Equal(1, exitCode);
		Assert.Contains(" Msg2Eml.exe <input path> <output path>", output);
	}

	// The sample sets its placeholder key, which is no licence: reading the .msg is refused by the component's
	// licence check, and the conversion ends with the refusal and exit code 2 (the conversion behind the check
	// is OutlookMessageTests.OutlookMessageIsConvertedToEml).
	[Fact]
	public void ConversionIsRefusedWithThePlaceholderKey()
	{
		string dir = Path.Combine(Path.GetTempPath(), "msg2eml-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			string source = Path.Combine(dir, "mail.msg");
			File.WriteAllBytes(source, OutlookMessageTests.MadeByTheTest());
			var (exitCode, output) = RunSample(Convert.ToBase64String(Encoding.UTF8.GetBytes(source)));

			Assert.Equal(2, exitCode);
			Assert.Contains("Target path: " + Path.Combine(dir, "mail.eml"), output);
			Assert.Contains("Conversion failed #1:\n" + przdo.syofb.fcmdz("Msg").Message, output.Replace("\r\n", "\n"));
			Assert.False(File.Exists(Path.Combine(dir, "mail.eml")));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}
}
