/*
 * Enumerates twenty error kinds numbered from 1, so Kind20 equals 20 and the default value 0
 * matches no member.
 */
namespace Rebex
{
        internal enum ErrorKind
        {
                Kind1 = 1,
                Kind2,
                Kind3,
                Kind4,
                Kind5,
                Kind6,
                Kind7,
                Kind8,
                Kind9,
                Kind10,
                Kind11,
                Kind12,
                Kind13,
                Kind14,
                Kind15,
                Kind16,
                Kind17,
                Kind18,
                Kind19,
                Kind20
        }
}
