/*
 * Disposable contract with one int-returning method over five pwmph<byte> arguments, the same
 * shape as pbwyn.
 */
using System;

namespace xaaom;

internal interface nucny : IDisposable
{
    int qgfco(pwmph<byte> p0, pwmph<byte> p1, pwmph<byte> p2, pwmph<byte> p3, pwmph<byte> p4);
}
