/*
 * Mutable struct of one string and three byte arrays; copying it shares the arrays, because only
 * their references are copied.
 */
namespace egurq;

internal struct etzgd
{
	public string dxzgw;

	public byte[] epltr;

	public byte[] sgkkz;

	public byte[] hkpwt;
}
