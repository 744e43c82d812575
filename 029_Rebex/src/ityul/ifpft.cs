/*
 * Extends aalkf. abbme takes five byte buffers and returns an int, and waely takes an ustce mode.
 */
using System;

namespace ityul
{
    internal interface ifpft : aalkf, IDisposable
    {
        int abbme(pwext<byte> first, pwext<byte> second, pwext<byte> third, pwext<byte> fourth, pwext<byte> fifth);
        void waely(ustce mode);
    }
}
