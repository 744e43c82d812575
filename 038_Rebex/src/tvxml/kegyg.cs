/*
 * Maps one byte array to another; oynjr yields two byte arrays through out parameters.
 */
namespace tvxml
{
	internal interface kegyg
	{
		byte[] tcoqw(byte[] jsdhi);
		
		void oynjr(out byte[] uelrk, out byte[] etgau);
	}
}
