/*
 * Enumerates 27 operation kinds numbered from 1, so Operation27 equals 27 and the default value 0
 * matches no member.
 */
namespace Rebex
{
        internal enum OperationKind
        {
                Operation1 = 1,
                Operation2,
                Operation3,
                Operation4,
                Operation5,
                Operation6,
                Operation7,
                Operation8,
                Operation9,
                Operation10,
                Operation11,
                Operation12,
                Operation13,
                Operation14,
                Operation15,
                Operation16,
                Operation17,
                Operation18,
                Operation19,
                Operation20,
                Operation21,
                Operation22,
                Operation23,
                Operation24,
                Operation25,
                Operation26,
                Operation27
        }
}
