namespace wvwnv
{
    /// <summary>
    /// Interface of five members whose purpose is not shown here.
    /// </summary>
    internal interface bmhul
    {
        void eznct(string p0, params object[] p1);
        void eromr(string p0, params object[] p1);
        void puorb(object p0);
        void uovjp(object p0);
        void zhsil();
    }
}
