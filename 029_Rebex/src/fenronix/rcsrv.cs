/*
 * Sparse values declared out of numeric order; zjldj is 0 and therefore the default.
 */
namespace fenronix
{
    internal enum rcsrv
    {
        leatw = 10,
        pzukc = 11,
        krgoy = 13,
        fogrp = 65281,
        aliof = 16,
        nsvfd = 23,
        zjldj = 0,
        ftksx = 5,
        hmujc = 43,
    }
}
