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

	[Fact]
	public void UnknownVerbIsNotParsed()
	{
		var result = Parser.Parse(new[] { typeof(AddOptions) }, new[] { "remove" });

		var notParsed = Assert.IsType<NotParsed>(result);
		Assert.Contains(notParsed.BindingResult.Errors, e => e is VerbMismatchError);
	}
}
