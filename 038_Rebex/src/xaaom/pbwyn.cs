/*
 * Disposable contract with the same five-pwmph<byte>-to-int shape as nucny, but a separate type.
 */
using System;

namespace xaaom {
using Rebex.Security.Cryptography.Pkcs;

internal interface pbwyn: IDisposable {
    int mhlon(pwmph<byte> p0, pwmph<byte> p1, pwmph<byte> p2, pwmph<byte> p3, pwmph<byte> p4);
}}
