/*
 * Key derivation kind; None is zero, the default for unset fields.
 */
namespace ccwsx
{
	internal enum KeyDerivationKind : int { None = 0, Resumption = 1, External = 2 }
}
