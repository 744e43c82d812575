/*
 * Declares internal constants and enums: three extra single-bit MimeOptions values, a stage
 * sequence, and combinable read and write flag sets.
 */
using System;
using Rebex.Mime;

namespace Rebex.Mail.Internal
{
	internal static class ExtendedMimeOptions
	{
		/// <summary>
		/// The values are 1&lt;&lt;21, 1&lt;&lt;22 and 1&lt;&lt;23, each a single bit cast into
		/// MimeOptions.
		/// </summary>
		public const MimeOptions ExtendedOption21 = (MimeOptions)2097152L;

		public const MimeOptions ExtendedOption22 = (MimeOptions)4194304L;

		public const MimeOptions ExtendedOption23 = (MimeOptions)8388608L;
	}

	internal enum ProcessingStage
	{
		Initial,
		Started,
		InProgress,
		Completed
	}

	[Flags]
	internal enum ReadFlags
	{
		None = 0,
		Strict = 1
	}

	[Flags]
	internal enum WriteFlags
	{
		None = 0,
		/// <summary>
		/// Powers of two, so the flags combine, e.g. Headers | Body = 3.
		/// </summary>
		Headers = 1,
		Body = 2,
		Attachments = 4
	}

	internal enum ContentKind
	{
		Unknown,
		Text,
		Html,
		Multipart,
		Message,
		Binary
	}
}
