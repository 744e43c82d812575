/*
 * A seven-member enumeration with implicit values 0 through 6.
 */
namespace kqsdr
{
    internal enum zetou
    {
        ywzsw,

        inyax,

        ypjpa,

        cfetw,

        rxpwl,

        dktzg,

        fxwkw,
    }
}
