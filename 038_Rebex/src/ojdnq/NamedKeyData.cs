/*
 * Struct pairing a name with three byte arrays; a copy of the struct shares the arrays.
 */
namespace ojdnq;
internal struct NamedKeyData
{
	public string Name;
	public byte[] Value1;
	public byte[] Value2;
	public byte[] Value3;
}
