using System;

namespace cyveno
{
    /// <summary>
    /// Disposable interface in which lqxag returns a qcsqf for a byte vscng and oceiw accepts a
    /// qcsqf.
    /// </summary>
    internal interface yvuzb : IDisposable
    {
        #region Dependencies

        void oceiw(qcsqf p0);
        qcsqf lqxag(vscng<byte> p0);
        #endregion

    }
}
