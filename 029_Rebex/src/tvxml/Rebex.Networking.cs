/*
 * Declares the networking contracts of namespace tvxml: interfaces, enums, delegates and constant
 * holders. None of them has a method body, so all behavior lives in the types that implement these
 * interfaces. opfrv is the broadest contract: it is socket-shaped, combining synchronous calls,
 * IAsyncResult-style calls and a TlsConnectionEnd property, while utbsj is a smaller public
 * socket-shaped contract. Many enums have explicit, gapped or repeated values, and several flag
 * enums define combined masks, so the numeric value, not the declaration order, carries the
 * meaning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace tvxml
{
	/// <summary>
	/// Implementers must support both Dispose and DisposeAsync. opfrv repeats every member of utbsj
	/// without inheriting it, so an opfrv reference converts to utbsj only when the implementing
	/// class also declares utbsj.
	/// </summary>
	internal interface opfrv : fbbvn, System.IDisposable, System.IAsyncDisposable
	{
		Socket lrxnu { get; }

		int Timeout { get; set; }

		int ybfcy { get; set; }

		int jmimj { get; set; }

		EndPoint RemoteEndPoint { get; }

		EndPoint LocalEndPoint { get; }

		osqnb pvtmq { get; }

		bool Connected { get; }

		int zzcsj { get; }

		string qxvpl { get; }

		znewn qdsrp { get; }

		aembq fwcdf { get; }

		byte[] ysxzt();

		string aawlw { get; }

		depqz<oktxg> ekwki();

		yzwyl gojba { get; }

		yzwyl bwyiu { get; }

		bool hwdbx { get; }

		Rebex.Net.TlsConnectionEnd ymskc { get; }

		rajse erhey { get; }

		aqesf tyybu { get; set; }

		nqhzu fvndd { get; set; }

		ufkch obmoj();

		/// <summary>
		/// pxrsx declares only torsh (0), so every named mode passes the same value here.
		/// </summary>
		bool Poll(int microSeconds, pxrsx mode);

		/// <summary>
		/// xyyzc to hfpvm and gpfvn to rpwzj are two groups with the same five parameter shapes,
		/// from a bare array up to an ArraySegment. Overload resolution cannot tell the groups
		/// apart, so only the member name picks one.
		/// </summary>
		int xyyzc(byte[] p0);

		int dxvxd(byte[] p0, SocketFlags p1);

		int mpssj(byte[] p0, int p1, SocketFlags p2);

		int zrjwk(byte[] p0, int p1, int p2);

		int hfpvm(ArraySegment<byte> p0);

		int gpfvn(byte[] p0);

		int oadpg(byte[] p0, SocketFlags p1);

		int aytae(byte[] p0, int p1, SocketFlags p2);

		int bidrw(byte[] p0, int p1, int p2);

		int rpwzj(ArraySegment<byte> p0);

		void qcoau();

		void fzsuj();

		void podae();

		void Connect(EndPoint remoteEP);

		void Connect(string serverName, int serverPort);

		/// <summary>
		/// These follow the IAsyncResult pattern: their leading parameters mirror the EndPoint and
		/// the host-and-port Connect overloads, followed by an AsyncCallback and a caller state
		/// object.
		/// </summary>
		System.IAsyncResult gdvos(EndPoint p0, AsyncCallback p1, object p2);

		System.IAsyncResult yoked(string p0, int p1, AsyncCallback p2, object p3);

		/// <summary>
		/// oljak, fjelc, wlpkd and ggomk each take an IAsyncResult, the type the begin-style
		/// members return. fjelc and wlpkd return int, like Send and Receive.
		/// </summary>
		void oljak(System.IAsyncResult p0);

		int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);

		/// <summary>
		/// Repeats Send's four parameters, then adds the callback and state pair.
		/// </summary>
		System.IAsyncResult btptv(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5);

		int fjelc(System.IAsyncResult p0);

		int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);

		/// <summary>
		/// Repeats Receive's four parameters, then adds the callback and state pair.
		/// </summary>
		System.IAsyncResult touqz(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5);

		int wlpkd(System.IAsyncResult p0);

		/// <summary>
		/// Takes only a callback and a state object, with no data arguments.
		/// </summary>
		System.IAsyncResult xezjo(AsyncCallback p0, object p1);

		void ggomk(System.IAsyncResult p0);

		void Shutdown(SocketShutdown how);

		void Close();

		string wlhom { get; set; }
	}

	/// <summary>
	/// Byte-backed, with members running 0 to 8 in declaration order.
	/// </summary>
	internal enum pbvfw : byte
	{
		kcdjl,
		oxjcu,
		avslq,
		bznsb,
		azjhj,
		wovhe,
		ofklr,
		grtbn,
		zufyd
	}

	/// <summary>
	/// Only 0, 1, 2 and 4 are named. A cast from 3 still succeeds and yields an unnamed value, so
	/// Enum.IsDefined is needed to reject it.
	/// </summary>
	internal enum pisht
	{
		xqozu,
		zlmyj,
		xuzit,
		mwhvv = 4
	}

	public enum punzs
	{
		kkczx,
		ccvka,
		bzbse,
		dudfs,
		drwrk,
		sjinu,
		ifiul,
		qadca,
		kitic,
		xajat,
		jnyxi
	}

	/// <summary>
	/// Implicit members continue from the member just above them, so blivp to ovzwl are 2053 to
	/// 2059, miroq and fsnno are 2309 and 2310, and rbfri and qeedx are 2075 and 2076. Casting any
	/// ushort to this type succeeds even when no name matches.
	/// </summary>
	internal enum puofs : ushort
	{
		usnkj,
		pekax = 1025,
		azpek = 1281,
		zdsot = 1537,
		nbcus = 1027,
		oyhnu = 1283,
		krdyc = 1539,
		frynf = 2052,
		blivp,
		bighb,
		uapem,
		lgboe,
		huwfs,
		jjhht,
		ovzwl,
		uhowo = 2308,
		miroq,
		fsnno,
		flslt = 513,
		eezwk = 515,
		vlsuj = 2074,
		rbfri,
		qeedx
	}

	public enum pxrsx
	{
		torsh
	}

	/// <summary>
	/// Starts at 1, so default(pyriv) is the unnamed 0. Several names share a value: htkhp, uuqgw,
	/// fdqey and ajoet are all 30, the members after them are 31, and tnjjz, vsczd, nehef and jakbj
	/// are all 60. Equal-valued names compare equal, a switch can hold only one case label per
	/// value, and Enum.ToString may return any of the shared names.
	/// </summary>
	internal enum pyriv : byte
	{
		kkses = 1,
		tbikc,
		uulhy,
		cqxgb,
		xyzft,
		pnymf,
		lheqj,
		ylwfo = 20,
		momtl,
		htkhp = 30,
		plrhm,
		uuqgw = 30,
		eqwre,
		kxgms,
		btxom,
		jsily,
		fdqey = 30,
		posry,
		ajoet = 30,
		owubw,
		sthgl = 50,
		pwmfc,
		bvkti,
		urqyy,
		tnjjz = 60,
		vsczd = 60,
		nehef = 60,
		uxtnv,
		jakbj = 60,
		jqbzw,
		/// <summary>
		/// jqbzw is 61, so 62 has no name; smhlt to jknda follow as 64 to 66.
		/// </summary>
		pyrvp = 63,
		smhlt,
		xjzdb,
		jknda,
		wnqop = 80,
		anldj,
		mwuew,
		/// <summary>
		/// jrzbv to jrrnr run 90 through 100, all within the byte range.
		/// </summary>
		jrzbv = 90,
		uvizw,
		gfczt,
		btjyi,
		dnplh,
		ursbo,
		mtxom,
		ygrja,
		hlkig,
		ncfav,
		jrrnr
	}

	/// <summary>
	/// Mixes Task-returning and synchronous members. jkinr takes a sequence of rlvzv and, besides
	/// its euzeb result, hands back one rlvzv through its out parameter.
	/// </summary>
	internal interface pzzyg
	{
		System.Threading.Tasks.Task bqfsg();

		bool ipfzh();

		System.Threading.Tasks.Task<bool> agyhv(rbrbk p0, string p1);

		llhve pfqfh();

		System.Threading.Tasks.Task<hiybm> dssft(rbrbk p0, byte[] p1, byte[] p2, string p3);

		System.Threading.Tasks.Task<hiybm> ubvgx(string p0);

		/// <summary>
		/// nint is a native-sized integer, 32 or 64 bits wide depending on the process.
		/// </summary>
		System.Threading.Tasks.Task<hiybm> veopk(nint p0);

		qkgwd odsmg();

		euzeb jkinr(System.Collections.Generic.IEnumerable<rlvzv> p0, out rlvzv p1);

		System.Threading.Tasks.Task<bool> bdmvp(string p0, string p1);

		System.Collections.Generic.IEnumerable<string> wdxat();
	}

	internal interface qdtnn
	{
		bool rmarc(qgjsu p0, qgjsu p1, rkdap p2);

		bool iilcw(mxbuj p0, mxbuj p1, rkdap p2);

		bool mhlem(mxbuj p0, mxbuj p1, zubaq p2);
	}

	internal enum qgjsu
	{
		daywj,
		xlbko,
		hbhso,
		rktze,
		cxbvs,
		jfcmq,
		xhoba,
		vojjy,
		huylj,
		guerz,
		pnjla,
		cxkzl,
		egdri,
		nuwlr,
		gxuzo,
		dnpsi,
		dcwvx,
		dhprc,
		gkaug,
		cqmeq
	}

	/// <summary>
	/// Produces a vmgyw for an EndPoint and receives a CancellationToken, so implementations can
	/// observe cancellation requests.
	/// </summary>
	internal delegate vmgyw qgkxa(EndPoint remoteEndPoint, CancellationToken ct);

	internal interface qkgwd
	{
		void mkwvz(out string p0, out string p1, out string[] p2, out bool[] p3);

		hiybm xajdj();

		System.Threading.Tasks.Task<bool> grwsu(string[] p0);

		void fcrdd();
	}

	internal enum qsety
	{
		clucs,
		xqlbk,
		qrhpc
	}

	/// <summary>
	/// Has the same shape as Func&lt;T0, T1&gt; but is a distinct delegate type. A Func cannot be
	/// assigned to it directly; it must be wrapped, for example new qxxra&lt;int,
	/// string&gt;(f.Invoke).
	/// </summary>
	internal delegate T1 qxxra<T0, T1>(T0 ta1);

	internal enum qxzmv : byte
	{
		jbixl,
		znksd,
		ipmsh
	}

	internal interface qyomi
	{
		void wvfoe(cgbfj p0);
	}

	public enum rajse
	{
		smirq
	}

	internal enum rcmah
	{
		vndvo,
		qyobg,
		kupmo,
		jpzbo
	}

	/// <summary>
	/// Lists upzhh, xxsfo and the disposal interfaces both directly and through tibpd; the
	/// repetition adds no members. tjphp returns an sfvgb, a type rcwtv itself extends.
	/// </summary>
	internal interface rcwtv : sfvgb, upgvv, xxsfo, System.IDisposable, System.IAsyncDisposable, upzhh, tibpd
	{
		int aafev { get; }

		sfvgb tjphp { get; }

		System.Threading.Tasks.Task rrgfh { get; }

		System.Threading.Tasks.Task<qgjsu> midlv { get; }

		System.Threading.Tasks.Task<depqz<oktxg>> btihg(gmkqw p0);

		System.Threading.Tasks.Task jabif();
	}

	internal interface reanl : System.IAsyncDisposable
	{
		otjsv etvzr(sfvgb p0, int p1, gsypc p2, euxbw p3);
	}

	/// <summary>
	/// Implicit values continue from the member just above, not from the largest value so far:
	/// dltku is 254, yet fsith sets 111 and twrjp to asvru become 112 to 118. The named values
	/// below 111 are 0, 1, 2, 4, 5, 8, 11, 13, 15, 20 and 24.
	/// </summary>
	internal enum rkdap : byte
	{
		lnfch,
		gsufd,
		lukhl,
		hvudk = 4,
		dydqo,
		yojsm = 8,
		vwgrp = 11,
		fahzb = 13,
		hzbpi = 15,
		evqji = 20,
		uhrit = 24,
		dltku = 254,
		fsith = 111,
		twrjp,
		mxmkh,
		qslio,
		cfeww,
		atfsb,
		tzuxe,
		asvru
	}

	internal interface rxwsk : mgbzh, System.IDisposable
	{
		mepqk<mgnmf> djqsv(cpslj p0);
	}

	internal interface rypux
	{
		vzjxe<byte> bdaya();

		bool dixcq { get; }

		long zvkpv { get; }

		bool gyzba { get; }
	}

	/// <summary>
	/// Has the same two member shapes as trhmc, but the interfaces are unrelated. An implementation
	/// of one is usable as the other only if its class declares both.
	/// </summary>
	internal interface rzliv : System.IDisposable
	{
		bool tnozm(aruef p0, nceka p1, mepqk<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);

		mepqk<byte> ymbms(aruef p0, nceka p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
	}

	/// <summary>
	/// bthbs and jhhza are generic, constrained to zubaq subtypes, and return cmxke of that type.
	/// The other members return cmxke&lt;zubaq&gt;, except dudlp, which returns a bare zubaq.
	/// </summary>
	internal interface rzthm
	{
		cmxke<TMessage> bthbs<TMessage>(mepqk<byte> p0) where TMessage : zubaq;

		cmxke<zubaq> drdpg(mepqk<byte> p0);

		cmxke<zubaq> wazlp(mepqk<byte> p0, vwbwz p1);

		cmxke<zubaq> anzgq(gnlex p0, vwbwz p1);

		cmxke<TMessage> jhhza<TMessage>(gnlex p0, vwbwz p1) where TMessage : zubaq;

		cmxke<zubaq> qsiow(mepqk<byte> p0);

		cmxke<zubaq> lhlnz(gnlex p0);

		zubaq dudlp(gnlex p0, vwbwz p1);
	}

	public interface samqe
	{
		bxfak catus(fjrvq p0, string p1, yzwyl p2);
	}

	internal delegate bool scvrv(gsypc log, int sessionObjectId, Exception error);

	/// <summary>
	/// Values come in gapped groups: 0; 10; 20 to 22; 30; 40 to 51 for mpcig to czqkx; 60; 70 and
	/// 71; 80; 90; 100; and 112.
	/// </summary>
	internal enum sdaxt : byte
	{
		sgyey,
		bhxlr = 10,
		bbtvp = 20,
		onvan,
		ellvs,
		ertey = 30,
		mpcig = 40,
		wumoa,
		kokuz,
		azdpm,
		oiqyv,
		jzujp,
		dzcyq,
		wqyoc,
		tfgif,
		ziwmq,
		rbiuo,
		czqkx,
		pqkpl = 60,
		lsalz = 70,
		lhqgb,
		wksgy = 80,
		hsprb = 90,
		ntuhf = 100,
		cucpt = 112
	}

	internal interface skhli : System.IDisposable
	{
		vteiq vjyud(slhje p0, cglzb p1);

		bool ntaui(slhje p0, cglzb p1, mepqk<byte> p2);
	}

	internal enum slhje
	{
		xdhrf,
		apnww,
		sesqi
	}

	internal enum slygf : byte
	{
		uekya,
		wxrma
	}

	/// <summary>
	/// nxhgr and mhpdi take an int and a gsypc, loahb and dskkl add an mssic between those two, and
	/// sqnsi and kbllq start from an existing mxbuj plus a qgjsu.
	/// </summary>
	internal interface ssqxd : System.IDisposable
	{
		mxbuj nxhgr(int p0, gsypc p1);

		mxbuj mhpdi(int p0, gsypc p1);

		mxbuj loahb(int p0, mssic p1, gsypc p2);

		mxbuj dskkl(int p0, mssic p1, gsypc p2);

		mxbuj sqnsi(mxbuj p0, qgjsu p1);

		mxbuj kbllq(mxbuj p0, qgjsu p1, mssic p2);
	}

	/// <summary>
	/// No member is 0, so default(swbjl) has no name. Values 5, 12 and 13 are also unnamed, because
	/// dpqgx restarts the count at 6 and ngmek at 14.
	/// </summary>
	internal enum swbjl
	{
		dirkr = 1,
		nihot,
		danek,
		hapxa,
		dpqgx = 6,
		ffjgk,
		xjyhn,
		lmcga,
		feerk,
		bench,
		ngmek = 14,
		oazgz,
		xbwyr
	}

	/// <summary>
	/// pxicy is 0, so HasFlag(pxicy) is true for every value. Bits 0x4 to 0x80 and 0x4000 are
	/// unused, so a mask of all named members leaves them clear.
	/// </summary>
	[System.Flags]
	public enum sxtyl
	{
		pxicy = 0,
		vnbgd = 1,
		zxutj = 2,
		ovsms = 0x100,
		hehkq = 0x200,
		ddxsl = 0x400,
		ixcmy = 0x800,
		nopym = 0x1000,
		brkty = 0x2000,
		knynb = 0x8000,
		rszmk = 0x10000,
		bmvfi = 0x20000,
		xackj = 0x40000,
		idakw = 0x80000,
		bywel = 0x100000,
		owdpx = 0x200000,
		ucbgc = 0x400000,
		mdtyv = 0x800000,
		vqlas = 0x1000000
	}

	/// <summary>
	/// Adds two yongc bits, 0x200000 and 0x400000, above the largest named member vmfdj (0x100000).
	/// As const values they are compiled into each caller, so changing them requires rebuilding
	/// those callers.
	/// </summary>
	internal static class syxfe
	{
		public const yongc qxlgf = (yongc)0x200000;

		public const yongc vzpah = (yongc)0x400000;
	}

	[System.Flags]
	internal enum tbnbx
	{
		tkgsn = 0,
		jqbvi = 1,
		vnkum = 2,
		xdqkd = 4
	}

	/// <summary>
	/// otibj is 0 and the remaining members run 768 to 772, so values 1 to 767 are unnamed.
	/// </summary>
	public enum tdlxc
	{
		otibj,
		wtszm = 768,
		acvjf,
		czrkh,
		dpeyo,
		qzmsg
	}

	/// <summary>
	/// ckzrw takes the same yahix as kylsn plus a TimeSpan; both return Task&lt;int&gt;.
	/// </summary>
	internal interface tibpd : upzhh, xxsfo, System.IDisposable, System.IAsyncDisposable
	{
		System.Threading.Tasks.Task<int> kylsn(yahix p0);

		System.Threading.Tasks.Task<int> ckzrw(yahix p0, System.TimeSpan p1);
	}

	internal interface tktcn : yiizl
	{
		qsety ytgmh { get; }

		ctlfm<int> ajtbg { get; }

		System.Threading.Tasks.Task pwqyh();

		void qebvr();

		lyrrx hailn();
	}

	internal interface todwk
	{
		byte[] yypkt(byte[] p0, string p1, bool p2);

		byte[] vqfyl();

		Rebex.Net.SshHostKeyAlgorithm oqozj { get; }

		string otpaz { get; }

		int glbpk { get; }

		zjqsy jbtpg { get; }

		thmba rkzkq { get; }

		byte[] mgjtb(string p0);

		bool mgoga { get; }
	}

	internal enum tojvs : byte
	{
		wgcup,
		hvqgg
	}

	/// <summary>
	/// Byte-backed: 0, then 20 to 23.
	/// </summary>
	internal enum tqftf : byte
	{
		zaqms = 0,
		tpbje = 20,
		lprtd,
		nrwif,
		nqins
	}

	internal interface trhmc : System.IDisposable
	{
		bool oggbw(aruef p0, nceka p1, mepqk<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);

		mepqk<byte> sujkd(aruef p0, nceka p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
	}

	/// <summary>
	/// Its only disposal contract is IAsyncDisposable, so callers release it with await using or
	/// DisposeAsync. hlwun and mdqdv expose Tasks that callers can await.
	/// </summary>
	public interface tsqay : System.IAsyncDisposable
	{
		string iaddo { get; }

		int dcpkq { get; }

		void mkprl(string p0, int p1, int p2);

		int ywqaq { get; }

		System.Type typcs { get; }

		System.Threading.Tasks.Task hlwun { get; }

		System.Threading.Tasks.Task mdqdv { get; }

		System.Threading.Tasks.Task otvpy(xjoui p0, string p1);

		System.Threading.Tasks.Task nncyp();

		System.Threading.Tasks.ValueTask swekz(mepqk<byte> p0);

		System.Threading.Tasks.Task colsd();

		System.Threading.Tasks.Task sbfor();
	}

	internal interface ttogt : wiaxp, jihlo, System.IDisposable
	{
		void kgvrf(fhulo p0);
	}

	internal enum twrtu
	{
		rsdch,
		nsael,
		vzaom
	}

	public enum ufkch
	{
		fteof,
		zdatu
	}

	/// <summary>
	/// Nullable&lt;T&gt; requires a value type, so mepqk&lt;byte&gt; is a struct, and callers must
	/// check HasValue on the out result.
	/// </summary>
	internal interface ugcpp : System.IDisposable
	{
		aruef yifjz(mepqk<byte> p0, znrvf p1, out System.Nullable<mepqk<byte>> p2);
	}

	/// <summary>
	/// Shares 0, 1025, 1281, 1537, 1027, 1283, 1539, 2055, 2056, 2308 to 2310, 513 and 515 with
	/// puofs. Only umxgk has 514, and only puofs has 2052 to 2054, 2057 to 2059 and 2074 to 2076. A
	/// cast between the two keeps the number, so a named value in one can be unnamed in the other.
	/// </summary>
	internal enum umxgk : ushort
	{
		hrxog,
		odgrg = 1025,
		vxrjd = 1281,
		reouj = 1537,
		dniln = 1027,
		wynnd = 1283,
		prpvz = 1539,
		bxvaw = 2055,
		ydjnt,
		ywnuh = 2308,
		dwlgk,
		cqktm,
		nfwxa = 513,
		rpfsn = 515,
		iebol = 514
	}

	internal interface uomze
	{
		bool xtryg();

		utbsj kjcdo { get; }
	}

	internal delegate System.Threading.Tasks.Task<ktufu> uqrlc(EndPoint targetEndPoint);

	internal interface urkwg
	{
		string aphhm { get; }

		string dofco();

		puflg iqxok();
	}

	public interface utbsj
	{
		int Timeout { get; set; }

		bool Connected { get; }

		EndPoint LocalEndPoint { get; }

		EndPoint RemoteEndPoint { get; }

		bool Poll(int microSeconds, pxrsx mode);

		void Connect(EndPoint remoteEP);

		void Connect(string serverName, int serverPort);

		int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags);

		int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags);

		void Shutdown(SocketShutdown how);

		void Close();
	}

	/// <summary>
	/// The returned function yields Task&lt;bool?&gt;, so each string maps to one of three
	/// outcomes: true, false or null. A dictionary is also handed out through p0.
	/// </summary>
	internal interface vixhh
	{
		System.Func<string, System.Threading.Tasks.Task<System.Nullable<bool>>> sjpqc(out System.Collections.Generic.IDictionary<string, object> p0);
	}

	public enum vlosy
	{
		fpvcx,
		jxdyx
	}

	internal interface vqcrj
	{
		zvsyh zhspl { get; }

		string lrfla { get; }

		System.Threading.Tasks.Task bkery(CancellationToken p0);

		System.Threading.Tasks.Task sbfor();

		nqhzu ecbam { get; set; }
	}

	/// <summary>
	/// ewgqb (0x1F) is the OR of the five single bits ewkji to zfkte (1+2+4+8+16), so value &amp;
	/// ewgqb keeps only named bits.
	/// </summary>
	[System.Flags]
	internal enum vsrqk
	{
		npipp = 0,
		ewkji = 1,
		ydaqu = 2,
		tmmyu = 4,
		vneup = 8,
		zfkte = 0x10,
		ewgqb = 0x1F
	}

	internal interface vzfiy : mbunl, System.IDisposable
	{
		qhgpd rozdj(wsmva p0, xxnuc p1);

		qhgpd zvrlo(wsmva p0, xxnuc p1, xhdnw p2);

		uhxue<qhgpd> gnpzz(mepqk<byte> p0);

		uhxue<qhgpd> vmmde(mepqk<byte> p0);
	}

	internal interface vzsdn : System.IDisposable
	{
		ugcpp whwwf(slhje p0, cglzb p1, uhxue<nclcf> p2);

		ugcpp njktc(slhje p0, vteiq p1);

		bool hwdjm(cglzb p0);
	}

	public enum wbepe
	{
		bvaus,
		zrths,
		leqcl,
		gnxwd
	}

	internal enum wbmzk
	{
		rxuyh,
		lsdyn,
		imqet
	}

	/// <summary>
	/// Value 3 is unnamed; kspdk restarts the count at 4, giving 4 to 6.
	/// </summary>
	internal enum wdaxo
	{
		bxrih,
		nmrkr,
		ewnfs,
		kspdk = 4,
		qagvr,
		iuovk
	}

	internal enum wfyxi
	{
		dtvil,
		rxcou,
		ndfku,
		kipmi,
		qrtqz,
		wucyt
	}

	internal interface wiaxp : jihlo, System.IDisposable
	{
		int jvyxl(mepqk<byte> p0, mepqk<byte> p1, mepqk<byte> p2, mepqk<byte> p3, mepqk<byte> p4);

		void yrrom(kfyvx p0);
	}

	/// <summary>
	/// These are case-sensitive const strings, copied into each compiled caller, so changing one
	/// requires rebuilding the code that uses it.
	/// </summary>
	internal static class wieuj
	{
		public const string ugqea = "http/0.9";

		public const string xsobh = "http/1.0";

		public const string nkhpc = "http/1.1";

		public const string goktx = "spdy/1";

		public const string lavwc = "spdy/2";

		public const string dfukg = "spdy/3";

		public const string ayvrf = "stun.turn";

		public const string fllzh = "stun.nat-discovery";

		public const string opduv = "h2";

		public const string vkpcx = "h2c";

		public const string udjaw = "webrtc";

		public const string rbgrs = "c-webrtc";

		public const string qlrpl = "ftp";

		public const string iwjoe = "imap";

		public const string afcdq = "pop3";

		public const string zgdql = "managesieve";

		public const string vlrhe = "coap";

		public const string mfpph = "xmpp-client";

		public const string ggesh = "xmpp-server";
	}

	public enum wjzea
	{
		byrdh,
		qgsqx,
		bsmzm
	}

	public enum wnszu
	{
		intlx,
		kpljd,
		ygnpc,
		tqrtz = 4,
		dklmb
	}

	public enum wphoe
	{
		jmloi,
		kxlat,
		zvdyk
	}

	internal enum wrxib
	{
		eobrz,
		przyw,
		ydbvf,
		smetj,
		pwwkz
	}

	internal interface wvrtj
	{
		byte[] spbgg();

		byte[] lahrv(byte[] p0);
	}

	public enum xdoii
	{
		utgsc,
		fbllb,
		anafh
	}

	[System.Flags]
	internal enum xhdnw
	{
		cybzx = 0,
		ptmfm = 1
	}

	/// <summary>
	/// ripar and lkmag, and likewise inpwu and ebhll, differ only by a trailing CancellationToken.
	/// ogudi takes an int?, where null is an argument distinct from every number.
	/// </summary>
	public interface xjoui
	{
		bool vwvhv { get; }

		int wrdkv { get; }

		System.Threading.Tasks.Task<int> zeqbk(byte[] p0, int p1, int p2);

		System.Threading.Tasks.Task<int> uvicq(int p0, byte[] p1, int p2, int p3);

		System.Threading.Tasks.ValueTask<int> inpwu(int p0, mepqk<byte> p1);

		System.Threading.Tasks.ValueTask<int> ebhll(int p0, mepqk<byte> p1, CancellationToken p2);

		System.Threading.Tasks.ValueTask<int> ripar(mepqk<byte> p0);

		System.Threading.Tasks.ValueTask<int> lkmag(mepqk<byte> p0, CancellationToken p1);

		System.Threading.Tasks.Task uvyjq();

		System.Threading.Tasks.Task ogudi(System.Nullable<int> p0);

		System.Threading.Tasks.Task kgsww();

		System.Threading.Tasks.Task<bool> xgnpl(kzstd p0);

		string vhwtw { get; }
	}

	internal enum xjyyr : byte
	{
		vgxpw
	}

	/// <summary>
	/// Starts at 1, so default(xnlba) is unnamed. The Description attributes hold display text
	/// readable through reflection and do not change the values 1 to 4.
	/// </summary>
	public enum xnlba
	{
		[Description("FTP")]
		ckkeg = 1,
		[Description("FTP/SSL implicit")]
		dximg,
		[Description("FTP/SSL explicit")]
		miqcy,
		[Description("SFTP")]
		ymwrz
	}

	/// <summary>
	/// Not every member is a single bit: bvhkk (0x30) contains pjoju (0x10), and mfgme (0x300)
	/// contains yydca (0x100). So bvhkk.HasFlag(pjoju) is true, while pjoju.HasFlag(bvhkk) is
	/// false. No member is 0.
	/// </summary>
	[System.Flags]
	internal enum xouon
	{
		ihheg = 1,
		ahpyz = 2,
		pjoju = 0x10,
		bvhkk = 0x30,
		yydca = 0x100,
		mfgme = 0x300
	}

	internal enum xvdcj
	{
		yergq,
		avebv,
		vwvms,
		bjaiu,
		revhr,
		cozon,
		foojd
	}

	internal enum xyqsx
	{
		nguug,
		mngmy,
		uenva
	}

	internal enum xznii : byte
	{
		ayznf,
		spbba
	}

	internal enum yahix
	{
		hxlom,
		nsguf,
		ezwag
	}

	internal interface yiizl
	{
		System.Threading.Tasks.Task pqkhv(irppj p0);
	}

	/// <summary>
	/// woatf is bit 0x1 and the other members are bits 0x10000 to 0x100000. ogmhe is 0, so
	/// HasFlag(ogmhe) is true for any value.
	/// </summary>
	[System.Flags]
	public enum yongc
	{
		ogmhe = 0,
		woatf = 1,
		xtcqz = 0x10000,
		pukeq = 0x20000,
		wdzdx = 0x40000,
		hfnva = 0x80000,
		vmfdj = 0x100000
	}

	internal interface zdlwq
	{
		System.Threading.Tasks.Task<int> gslsm { get; }

		mepqk<byte> sfben { get; }

		long wxncf { get; }

		CancellationToken bgvrm { get; }

		bool asjee { get; }

		int wffnt { get; }

		int fabdm { get; }

		kirgr jxmri { get; }

		System.TimeSpan ilgxx { get; }

		System.Collections.Generic.IEnumerable<Exception> bqrji { get; }

		uhxue<Exception> xogtv { get; }

		void wxplp(iksyc<Exception, int> p0);

		void doocc(Exception p0);

		void epqne(int p0);

		void uxybl();

		void hmvky(Exception p0);

		bool alvsk();

		int ndlrz(int p0);

		int aemkk();

		void kahxc();
	}

	/// <summary>
	/// Value 3 is unnamed; gsfuc restarts the count at 4.
	/// </summary>
	public enum zhlbm
	{
		lcfzz,
		vndlb,
		mdznx,
		gsfuc = 4,
		mtrje
	}

	internal interface zomoz
	{
		depqz<uwyyw> lrvzi(mepqk<byte> p0, tqftf p1, uhxue<ahfbh> p2, onjnp p3);

		depqz<uwyyw> lqpzk(mepqk<byte> p0, tqftf p1, jqotm p2, uhxue<ahfbh> p3, onjnp p4);
	}

	/// <summary>
	/// alexd is 0xFF, the largest value a byte-backed enum can hold, apart from the run 0 to 2.
	/// </summary>
	internal enum zoyhr : byte
	{
		xdosb,
		efuhl,
		jkwtp,
		alexd = 0xFF
	}

	internal enum zvsyh
	{
		yxlyz,
		fcktb,
		emwcp,
		gieer,
		ttjzb,
		ohpes,
		ynefr
	}

	public interface zydmp
	{
		yzwyl mvyvm(fjrvq p0, mgnmf[] p1);
	}
}
