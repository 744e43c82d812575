using System;
using System.Collections.Concurrent;
using Rebex;
using Rebex.IO.FileSystem;
using Rebex.Resources;

namespace tuyxp;

/// <summary>
/// The exception that is thrown when navigating within an archive fails.
/// </summary>
internal class ArchiveNavigationException : Rebex.IO.FileSystem.FileSystemException
{
	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.ArchiveNavigationException" /> class.
	/// </summary>
	public ArchiveNavigationException()
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.ArchiveNavigationException" /> class.
	/// </summary>
	public ArchiveNavigationException(string message)
		: base(message)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.ArchiveNavigationException" /> class.
	/// </summary>
	public ArchiveNavigationException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
internal class HybridFsAliasPathProviderDecorator : eazkm
{
	/// <summary>
	/// Fixed text returned by ToString. It does not go through wpdlr, so the two names can differ.
	/// </summary>
	private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

	/// <summary>
	/// Gets the name of this instance.
	/// </summary>
	/// <value>The unique name of this instance.</value>
	public override string wpdlr
	{
		get
		{
			// ankvs runs on every read, before the name is taken from iklag.sliqe.ekxvi.
			ankvs();
			return iklag.sliqe.ekxvi;
		}
	}

	/// <summary>
	/// Both arguments go to the base unchanged. This type adds no state of its own.
	/// </summary>
	public HybridFsAliasPathProviderDecorator(sntrp relativePathProvider, fzvfv isAlternativeRelativePath)
		: base(relativePathProvider, isAlternativeRelativePath)
	{
	}

	protected override djwfu ouqjt(djwfu p0, lhlvr p1)
	{
		// The helper receives this decorator along with both arguments.
		return exwgv.owyod(p0, p1, this);
	}

	public override string ToString()
	{
		return DecoratorName;
	}
}
