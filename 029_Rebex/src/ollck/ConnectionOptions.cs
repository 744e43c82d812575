/*
 * Flag options where Standard is bit 0 and the other options use bits 16 to 20.
 */
using System;

namespace ollck;

[Flags]
public enum ConnectionOptions
{
	None = 0,

	Standard = 1,

	Compatibility = 65536,

	Strict = 131072,

	NoSessionReuse = 262144,

	NoCompression = 524288,

	Diagnostics = 1048576
}
