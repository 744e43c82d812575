using Rebex.CmdParse;
using Rebex.CmdParse.Errors;
using Xunit;

namespace Tests.Part044;

public class ParserTests
{
	[Verb("add")]
	public class AddOptions
	{
		[Option('n', "name", Required = true)]
		public string Name { get; set; }
	}

	[Fact]
	public void VerbWithOptionFillsItsOptionsClass()
	{
		var result = Parser.Parse(new[] { typeof(AddOptions) }, new[] { "add", "--name", "alice" });

		var parsed = Assert.IsType<Parsed>(result);
		Assert.Empty(parsed.Warnings);
		Assert.Equal("alice", Assert.IsType<AddOptions>(parsed.Instance).Name);
	}

	[Verb("open")]
	public class OpenOptions
	{
		[Option('p', "ports")]
		public int[] Ports { get; set; }

		[Value("file")]
		public string File { get; set; }
	}

	[Fact]
	public void ArrayOptionWithAValueThatIsNoNumberIsNotParsed()
	{
		var result = Parser.Parse(new[] { typeof(OpenOptions) }, new[] { "open", "--ports", "21", "x22", "--", "a.txt" });

		var notParsed = Assert.IsType<NotParsed>(result);
		Assert.Contains(notParsed.BindingResult.Errors, e => e is ConversionError);
	}

	[Fact]
	public void SingleDashIsAValue()
	{
		var result = Parser.Parse(new[] { typeof(OpenOptions) }, new[] { "open", "-" });

		var parsed = Assert.IsType<Parsed>(result);
		Assert.Equal("-", Assert.IsType<OpenOptions>(parsed.Instance).File);
	}

	[Fact]
	public void UnknownVerbIsNotParsed()
	{
		var result = Parser.Parse(new[] { typeof(AddOptions) }, new[] { "remove" });

		var notParsed = Assert.IsType<NotParsed>(result);
		Assert.Contains(notParsed.BindingResult.Errors, e => e is VerbMismatchError);
	}
}
