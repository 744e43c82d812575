/*
 * Enumeration of seven constants with consecutive values from 1 to 7.
 */
namespace wvwnv
{
    internal enum ccdkf
    {
        crhdk = 1,
        jyaps,
        ntnle,
        zshgo,
        yhunq,
        eqwan,
        hrrmg
    }
}
