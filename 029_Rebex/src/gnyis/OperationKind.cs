/*
 * Fifteen operation kinds numbered 1 to 15; there is no zero member, so default(OperationKind) has
 * no name.
 */
namespace gnyis;

enum OperationKind
{
    Operation1 = 1,
    Operation2 = 2,
    Operation3 = 3,
    Operation4 = 4,
    Operation5 = 5,
    Operation6 = 6,
    Operation7 = 7,
    Operation8 = 8,
    Operation9 = 9,
    Operation10 = 10,
    Operation11 = 11,
    Operation12 = 12,
	Operation13 = 13,
	Operation14 = 14,
	Operation15 = 15
}
