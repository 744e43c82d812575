/*
 * Declares two public enums and a ushort-backed one whose members without a value continue from
 * the one before, so uautr is 2053.
 */
using System;
using System.ComponentModel;

namespace egurq
{
	public enum aoiql
	{
		dleru,
		clmwj,
		juwye,
		vuycp = 4,
		fazex
	}
	[Flags]
	public enum aqbwz
	{
		jydfi = 0,
		fivkt = 1,
		xdfdq = 2,
		/// <summary>
		/// It shares the value 4 with gkvbs, so the two names compare equal.
		/// </summary>
		[Obsolete("SshEncryptionMode.GCM has been superseded by SshEncryptionMode.AEAD.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		hrwol = 4,
		gkvbs = 4,
		/// <summary>
		/// Equals fivkt | xdfdq | gkvbs (1 + 2 + 4).
		/// </summary>
		rgwpl = 7
	}
	internal enum TlsSignatureScheme : ushort
	{
		sdzhh = 0,
		brngl = 1025,
		gzptn = 1281,
		fxuaq = 1537,
		zvqjd = 1027,
		uvbew = 1283,
		qliqq = 1539,
		kikfw = 2052,
		uautr,
		buxfh,
		lhjmh,
		mnjgi,
		hehol,
		mpzwn,
		wsxhv,
		jickh = 2308,
		dhwcy,
		ndpmn,
		lquak = 513,
		fvfzs = 515,
		hbogv = 2074,
		tyjir,
		gnyvp
	}
}
