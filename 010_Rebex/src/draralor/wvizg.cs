/*
 * Specializes nsqen, passing construction unchanged to the base and handing each item and its
 * options, with itself, to qgkqf.mokxg.
 */
namespace draralor
{
    class wvizg : nsqen
    {
        public wvizg(mhcfz vfsProvider, xucke pathMapping) : base(vfsProvider, pathMapping) { }

        public override string lcjlf
        {
            get { kmsvy(); return tvwfu.pwwit.nwdrw; }
        }

        protected override mjaeq qezef(mjaeq item, dxtkw options)
        {
            return qgkqf.mokxg(item, options, this);
        }
    }
}
