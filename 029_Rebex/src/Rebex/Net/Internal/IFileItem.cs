/*
 * Describes a file entry: name, size, current position, last write time, and Rebex.IO.Compression
 * attributes.
 */
using System;
using Rebex.IO;
using ItemAttributes = global::Rebex.IO.Compression.ItemAttributes;

namespace Rebex.Net.Internal
{
	internal interface IFileItem : IItem
	{
		string Name { get; }
		DateTime LastWriteTime { get; }
		long Size { get; }
		long Position { get; }
		ItemAttributes Attributes { get; }
	}
}
