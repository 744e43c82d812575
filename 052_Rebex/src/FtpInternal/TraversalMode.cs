using System;
using Compression;
using Rebex;
using Rebex.Net;

namespace FtpInternal
{
	/// <summary>
	/// Specifies the behaviour of the recursive functions.
	/// </summary>
	[Flags]
	enum TraversalMode
	{
		/// <summary>
		/// Normal behaviour.
		/// </summary>
		Default = 0x0000,
		
		/// <summary>
		/// Travel through whole folder hierarchy.
		/// </summary>
		Recursive = 0x0001,
		
		/// <summary>
		/// No action on links.
		/// </summary>
		SkipLinks = 0x0002,

		/// <summary>
		/// Every link on source causes exception.
		/// </summary>
		ThrowExceptionOnLinks = 0x0004,

		/// <summary>
		/// XCOPY-like behaviour; includes Recursive.
		/// </summary>
		XCopy = 0x0009
	}
}
