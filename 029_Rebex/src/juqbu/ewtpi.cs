/*
 * Public enum of three consecutive values, 0, 1 and 2.
 */
using System.Net.Security;

namespace juqbu
{
    public enum ewtpi
    {
        ogood = 0,

        zbgyv = 1,

        eueyu = 2,
    }
}
