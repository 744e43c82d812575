/*
 * CurrentUser 1 and LocalMachine 2 match StoreLocation's values, and None 0 has no counterpart
 * there.
 */
namespace ojdnq;

public enum StoreLocationKind
{
	None = 0,
	CurrentUser,
	LocalMachine
}
