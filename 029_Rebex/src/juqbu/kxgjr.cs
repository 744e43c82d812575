/*
 * Flags enum of five single bits; gbsvy ORs all of them (zero adds nothing), giving 31.
 */
using System;

namespace juqbu
{
    [Flags]
    enum kxgjr
    {
        ujclf = 0,
        uqxzl = 1,
        ncidk = 2,
        zwufn = 4,
        ultxz = 8,
        uxcae = 16,
        gbsvy = ujclf | uqxzl | ncidk | zwufn | ultxz | uxcae,
    }
}
