/*
 * Contract exposing a method that returns daqdj<byte>, two bool properties and a long.
 */
namespace qkgxu;

internal interface oyuos
{
	daqdj<byte> npara();

	bool xswnf { get; }

	long sjkwu { get; }

	bool vdcgz { get; }
}
