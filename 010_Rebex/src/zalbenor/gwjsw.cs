using System;

namespace zalbenor
{
    /// <summary>
    /// Used to transform one object to another by using <see cref="lstjr(T0)"/>.
    /// </summary>
    internal interface gwjsw<T0, T1> : zhamz, IDisposable
    {
        /// <summary>
        /// Transform one type to another.
        /// </summary>
        /// <param name="value">Value to be transformed.</param>
        edfdb<T1> lstjr(T0 value);
    }
}
