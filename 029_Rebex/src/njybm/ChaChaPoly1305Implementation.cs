/*
 * Selects managed or native ChaCha20-Poly1305 code; Default is zero, the value of an unset field.
 */
namespace njybm
{
	internal enum ChaChaPoly1305Implementation : int
	{
		Default = 0,
		Managed = 1,
		Native = 2
	}
}
