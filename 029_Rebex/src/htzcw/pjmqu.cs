/*
 * Extends aoxdg with five get-only properties: a string, a DateTime, two longs and an rujou value.
 */
namespace htzcw
{
    using System;
    using System.Security.Cryptography.X509Certificates;

    internal interface pjmqu : aoxdg
    {
        string ljsyw
        {
            get;
        }
        System.DateTime exlke
        {
            get;
        }
        long lport
        {
            get;
        }
        long qefqa
        {
            get;
        }
        rujou twoid
        {
            get;
        }
    }
}
