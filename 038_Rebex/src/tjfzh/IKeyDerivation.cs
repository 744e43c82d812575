/*
 * Derives bytes from input and hands out master and MAC keys.
 */
namespace tjfzh
{
	internal interface IKeyDerivation
	{
		byte[] Derive(byte[] data);
		void GetKeys(out byte[] masterKey, out byte[] macKey);
	}
}
