/*
 * Extends the AEAD cipher interface with a Configure call that takes settings.
 */
using System;

namespace ccwsx
{
    internal interface IConfigurableAeadCipher : IAeadCipher, uwsmu, IDisposable
    {
        void Configure(bvsjs settings);
    }
}
