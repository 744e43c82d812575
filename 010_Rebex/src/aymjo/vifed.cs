/*
 * Disposable string-keyed store: SetValue takes any object, and GetValue<T> reads by key as T.
 */
using System;

namespace aymjo
{
    internal interface vifed : IDisposable
    {
        T GetValue<T>(string key);
        void SetValue(string key, object value);
    }
}
