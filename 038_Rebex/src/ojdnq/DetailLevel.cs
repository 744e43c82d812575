/*
 * Detail levels 0, 1, 2 and 4, skipping 3; the enum is not marked [Flags].
 */
namespace ojdnq;

public enum DetailLevel
{
	None = 0,
	Basic = 1,
	Extended = 2,
	Full = 4
}
