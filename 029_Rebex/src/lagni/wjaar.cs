/*
 * Extends rkxik with a preferences object and an int count of ciphers.
 */
namespace lagni
{
	internal interface wjaar : rkxik
	{
		khkrn Preferences { get; }

		int cipherCount { get; }
	}
}
