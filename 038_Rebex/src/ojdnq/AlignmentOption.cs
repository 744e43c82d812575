/*
 * Alignment choice where Default is 0 and Aligned is 0x10; the enum is not marked [Flags].
 */
namespace ojdnq;

public enum AlignmentOption
{
	Aligned = 0x10,
	Default = 0
}
