using System;

namespace aymjo
{
    /// <summary>
    /// Disposable contract; it is the base of vtgxn, which adds jdfip.
    /// </summary>
    internal interface bmodj : IDisposable
    {
        void vrsqu();
        void italc();
        int kmemm();
        void owdai();
        void dvhwh(string description);
        bool fyntp();
    }
}
