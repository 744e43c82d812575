/*
 * Exposes the rycpv field of an rappd value as a native-size integer.
 */
using System;
using System.Security.Cryptography;
namespace giecv
{
    internal static class dhzsf { public static nint cvhxv( this rappd p0 ) => p0.rycpv; }
}
