/*
 * Public two-value enum: poxax is 0 and the default, and modoq is 1.
 */
namespace egurq;

public enum kwwco
{
	poxax,
	modoq
}
