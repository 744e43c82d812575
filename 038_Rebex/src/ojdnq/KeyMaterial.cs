/*
 * Mutable struct of four byte arrays; a copy of the struct shares the same arrays.
 */
namespace ojdnq;

public struct KeyMaterial
{
	public byte[] Component1;
	public byte[] Component2;
	public byte[] Component3;
	public byte[] Component4;
}
