/*
 * Declares a disposable sink that is also hdzoy and epocj, configured from yowbl settings.
 */
using System;

namespace lagni
{
    interface IConfigurableSink : hdzoy, epocj, System.IDisposable
    {
        void Configure(yowbl settings);
    }
}
