using System;

namespace aymjo
{
    internal interface vifed : IDisposable
    {
        /// <summary>
        /// Typed read by string key, paired with an untyped write by key.
        /// </summary>
        T uhpur<T>(string key);
        void wenpb(string key, object value);
    }
}
