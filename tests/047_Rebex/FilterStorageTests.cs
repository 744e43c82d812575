using System.Collections.Generic;
using Rebex.DorviFen.Common.Data;
using Xunit;

namespace Tests.Part047;

public class FilterStorageTests
{
	private static FilterStorage Storage() => new FilterStorage(new Dictionary<string, string[]>
	{
		{ "a", new[] { "x", "b" } },
		{ "b", new[] { "y", "x" } },
	});

	[Fact]
	public void ExpandFlattensNestedCategoriesInFirstSeenOrder()
	{
		Assert.Equal(new[] { "x", "y", "z" }, Storage().Expand(new[] { "a", "z" }));
	}

	[Fact]
	public void SplitSeparatesKnownFromUnknownNames()
	{
		var (items, others) = Storage().Split(new[] { "b", "x", "foo" });
		Assert.Equal(new[] { "y", "x", "x" }, items);
		Assert.Equal(new[] { "foo" }, others);
	}

	[Fact]
	public void EncryptionSuiteExpandsModernMacro()
	{
		var (known, unknown) = AlgorithmSuites.Encryption.Classify(new[] { AlgorithmSuites.ModernMacro, "foo" });
		Assert.Equal(9, known.Length);
		Assert.Equal(new[] { "foo" }, unknown);
	}
}
