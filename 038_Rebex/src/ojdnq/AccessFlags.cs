/*
 * Read and write access flags, where ReadWrite is Read | Write, 1 | 2 = 3.
 */
using System;
namespace ojdnq;

[Flags]
public enum AccessFlags
{
	Read = 1,
	Write = 2,
	ReadWrite = 3
}
