/*
 * Three operations, each taking an ohaze value.
 */
using System;
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface ntfam : IDisposable
    {
        avoin klnrc(lcova p0, ohaze p1, paukb<AsymmetricKeyAlgorithm> p2);
        /// <summary>
        /// Takes the ylgwm produced by ofpwd.mltei.
        /// </summary>
        avoin hcmsd(lcova p0, ylgwm p1);
        bool wksvs(ohaze p0);
    }
}
