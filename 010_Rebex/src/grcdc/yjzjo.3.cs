/*
 * Exposes thirteen events, each with explicit add and remove accessors that combine or remove the
 * handler on a delegate field of the same type (ihzac, jebxs, and so on), so every subscription
 * ends up stored on that field.
 */
namespace grcdc
{
    internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, System.IDisposable, rsesy, qmodx, hchbx, System.IEquatable<yjzjo>
    {
        /// <summary>
        /// Because += uses delegate combination, a handler added twice stays in the list twice and
        /// is invoked twice; one -= drops only its last occurrence.
        /// </summary>
        public event System.EventHandler<wrhvi<System.Tuple<xtecu, figwy>>> njlcv
        {
            add { ihzac += value; }
            // Removing a handler that was never added leaves the field unchanged, with no
            // exception.
            remove { ihzac -= value; }
        }

        /// <summary>
        /// The events alternate between wrhvi and mcgws argument wrappers over tuples of xtecu,
        /// figwy or crhyx.
        /// </summary>
        public event System.EventHandler<mcgws<System.Tuple<xtecu, xtecu>>> dtgdg
        {
            add { jebxs += value; }
            remove { jebxs -= value; }
        }

        public event System.EventHandler<wrhvi<System.Tuple<figwy, xtecu, xtecu>>> hijib
        {
            add { cnsvc += value; }
            remove { cnsvc -= value; }
        }

        public event System.EventHandler<wrhvi<System.Tuple<xtecu, xtecu>>> kieyp
        {
            add { pomke += value; }
            remove { pomke -= value; }
        }

        public event System.EventHandler<mcgws<System.Tuple<xtecu, xtecu>>> zcdih
        {
            add { wyqnn += value; }
            remove { wyqnn -= value; }
        }

        public event System.EventHandler<wrhvi<System.Tuple<xtecu, xtecu>>> wedoh
        {
            add { awllk += value; }
            remove { awllk -= value; }
        }

        public event System.EventHandler<wrhvi<System.Tuple<xtecu, xtecu>>> gglqa
        {
            add { infcd += value; }
            remove { infcd -= value; }
        }

        /// <summary>
        /// From here the payloads are a single xtecu rather than a tuple.
        /// </summary>
        public event System.EventHandler<mcgws<xtecu>> gllrc
        {
            add { irylo += value; }
            remove { irylo -= value; }
        }

        public event System.EventHandler<wrhvi<xtecu>> dmxcv
        {
            add { kymnt += value; }
            remove { kymnt -= value; }
        }

        public event System.EventHandler<wrhvi<xtecu>> hqket
        {
            add { yoiqf += value; }
            remove { yoiqf -= value; }
        }

        public event System.EventHandler<mcgws<System.Tuple<xtecu, crhyx>>> tfxte
        {
            add { fajfc += value; }
            remove { fajfc -= value; }
        }

        public event System.EventHandler<wrhvi<System.Tuple<xtecu, crhyx>>> bwcsy
        {
            add { qcmfl += value; }
            remove { qcmfl -= value; }
        }

        /// <summary>
        /// Like the others, this event only forwards to its field and raises nothing itself.
        /// </summary>
        public event System.EventHandler<wrhvi<xtecu>> yyknm
        {
            add { mnnmy += value; }
            remove { mnnmy -= value; }
        }
    }
}
