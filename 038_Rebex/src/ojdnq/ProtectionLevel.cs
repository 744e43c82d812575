/*
 * Levels from None to High, valued 0 to 3 in ascending order.
 */
namespace ojdnq;

public enum ProtectionLevel
{
	None = 0,
	Low = 1,
	Medium = 2,
	High = 3
}
