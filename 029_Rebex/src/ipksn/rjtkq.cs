/*
 * Disposable object holding a qdjac endpoint, a zdxln, a long, and links to further rjtkq
 * instances and to fdyhp items. Two methods return an amlje<innde> for a KeyScheduleType, and
 * kmcyi returns nothing.
 */
namespace ipksn
{
	/// <summary>
	/// Represents keys to be used for encryption and decryption of TLS data.
	/// </summary>
	internal interface rjtkq : System.IDisposable
	{
		qdjac sbatp
		{
			get;
		}
		zdxln tiqlq
		{
			get;
		}
		long xfxop
		{
			get;
		}
		System.Collections.Generic.IEnumerable<rjtkq> rbnwk
		{
			get;
		}
		amlje<rjtkq> lnhwm
		{
			get;
		}
		System.Collections.Generic.IEnumerable<fdyhp> kjlxh
		{
			get;
		}
		amlje<innde> ybhpw
		{
			get;
		}
		/// <summary>
		/// Seventeen overloads follow, each taking one distinct parameter type and returning
		/// jjjtk&lt;kdxwi&gt;; supporting a new type means adding another method here and in every
		/// class that implements this interface.
		/// </summary>
		jjjtk<kdxwi> ojlvz(ayuyz p0);
		jjjtk<kdxwi> uwaqd(iexzk p0);
		jjjtk<kdxwi> fhwia(rbcii p0);
		jjjtk<kdxwi> uhgla(eccey p0);
		jjjtk<kdxwi> yamfh(wqvnl p0);
		jjjtk<kdxwi> rmstw(qfzrj p0);
		jjjtk<kdxwi> uyssz(wcjmz p0);
		jjjtk<kdxwi> mwfbe(iygtp p0);
		jjjtk<kdxwi> zrnwb(wuted p0);
		jjjtk<kdxwi> iikoh(wjuwb p0);
		jjjtk<kdxwi> uyemq(rbqxy p0);
		jjjtk<kdxwi> kdpsh(twscr p0);
		jjjtk<kdxwi> spkvb(lxlmd p0);
		jjjtk<kdxwi> omnzh(oofsg p0);
		jjjtk<kdxwi> eshlk(fjjdp p0);
		jjjtk<kdxwi> hlxzi(hhvgx p0);
		jjjtk<kdxwi> cvclw(fjvxi p0);
		amlje<innde> cvvwi(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType p0);
		amlje<innde> kbdbb(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType p0);
		void kmcyi();
	}
}
