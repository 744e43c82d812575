/*
 * Contract with a dxrzr property, an ufezz call on an array slice with a wezmu mode, and two calls
 * that return an int.
 */
using System.Security.Cryptography;

namespace huxpi
{
    internal interface ckwac
    {
        dxrzr qptdc { get; }
        void ufezz(byte[] array, int offset, int count, wezmu cryptoStreamMode);
        int tgdfb(byte[] array, int start, int count);
        int ypzjn();
    }
}
