using Rebex.Security.Cryptography;
using System.IO;

namespace Rebex.IO
{
	// Describes the origin of the given offset.
	internal enum OffsetOrigin
	{
		/// <summary>
		/// Each member equals its SeekOrigin counterpart, so casts in both directions keep the
		/// meaning.
		/// </summary>
		Begin = SeekOrigin.Begin,
		Current = SeekOrigin.Current,
		End = SeekOrigin.End,
	}
}
