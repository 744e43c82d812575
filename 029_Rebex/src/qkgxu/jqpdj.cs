/*
 * Extends bripx with one method that returns an unsigned 64-bit value.
 */
namespace qkgxu;

internal interface jqpdj : bripx
{
	ulong krznm();
}
