/*
 * Plain mutable structs with public fields; copying one copies its string and array references,
 * not the arrays.
 */
namespace tomjb;

internal struct TextToken
{
	public string Text;
	public bool IsQuoted;
}

internal struct KeyData
{
	public string Name;
	public byte[] PublicKey;
	public byte[] PrivateKey;
	public byte[] Parameters;
}

internal struct Counters
{
	public int Value1;
	public int Value2;
	public int Value3;
	public int Value4;
}
