/*
 * Public struct of four byte-array fields; copying it shares the arrays.
 */
namespace egurq;

public struct ntxfv
{
	public byte[] hvzkd;

	public byte[] pzaef;

	public byte[] tpuwi;

	public byte[] gztsg;
}
