/*
 * Declares shared contracts only: flag and code enumerations, constant name tables, generic
 * delegates, interfaces and one native import, with no method bodies. The interfaces build on one
 * another: uvccn extends xpmoe, ysksd extends sixdu, zoyvf extends ymopl, and tmxzo is both a
 * bvroy and a collection of them. Some contracts return types that others take, as hwbhi yields a
 * uvccn and ubgrl and gdfrw read and write a vecxb keyed by a string.
 */
using System;

namespace njybm
{
	[Flags]
	internal enum qurzn : int
	{
		qdnaq = 1,
		erkmt = 2,
		pehfs = 4,
		nmtkb = 8,
		dcfog = 16,
		aqsvi = 32,
		ycgjx = 64,
		eamwe = 128,
		atsyt = 256,
		xnrad = 512,
		cpiwg = 1024,
		pqiig = 32768,
		/// <summary>
		/// Composite values are unions of the single bits above: 33 is aqsvi|qdnaq (32+1), 65 is
		/// ycgjx|qdnaq, 97 adds aqsvi to that, 193 is eamwe|ycgjx|qdnaq, and 1052 is
		/// cpiwg|dcfog|nmtkb|pehfs (1024+16+8+4).
		/// </summary>
		andbv = 33,
		lolqs = 65,
		oxctx = 97,
		xqfow = 193,
		qkoqu = 1052,
	}

	/// <summary>
	/// Allowed sizes come back as KeySizes entries, each a minimum, maximum and step. Of the four
	/// ICryptoTransform factories, two take no arguments and two take a pair of byte arrays
	/// directly.
	/// </summary>
	internal interface raeti
	{
		byte[] dofis { get; set; }
		byte[] hperp { get; set; }
		int nkall { get; set; }
		System.Security.Cryptography.KeySizes[] tyoaa { get; }
		System.Security.Cryptography.ICryptoTransform dhzct();
		System.Security.Cryptography.ICryptoTransform fahmm(
			byte[] p0,
			byte[] p1);

		System.Security.Cryptography.ICryptoTransform bxdvo();
		System.Security.Cryptography.ICryptoTransform gnptz(
			byte[] p0,
			byte[] p1);

		void wxmyu();
		void kltac();
	}

	/// <summary>
	/// Values are sparse and not marked as flags, so they act as discrete codes. C# still allows
	/// any int to be cast to this type, which gives a value with no named member.
	/// </summary>
	internal enum reizk : int
	{
		zecxv = 2,
		flvcc = 3,
		hpuos = 5,
		pbhjm = 6,
		puroq = 18,
		gexsz = 25,
		lruob = 29,
		jmgby = 30,
		bbkbx = 32,
		qkwze = 39,
		vuujw = 80,
		azlgn = 87,
		pcxaf = 110,
		wagmp = 112,
		tknwx = 123,
		yxlmz = 145,
		zpjqb = 183,
		voqkj = 206,
		fchmd = 267,
	}

	/// <summary>
	/// Being a struct, it is copied on assignment and when read from a property, so writing a field
	/// on such a copy leaves the source unchanged.
	/// </summary>
	internal struct rmyos
	{
		public int zpjgn;
		public int xxbvm;
		public int okywc;
		public int evrxs;
	}

	internal enum robio : int
	{
		lfcdg = 1,
		jfbkn = 2,
	}

	internal interface sixdu
	{
		void wvakj(vecxb p0);

		System.Threading.Tasks.Task ealmt(
			bool p0);
	}

	internal enum svtpp : int
	{
		wqfxv = 0,
		oijcw = 1,
		qzefd = 2,
	}

	internal enum svxsf : byte
	{
		mgkcx = 0,
		aqnhw = 1,
		fvxjx = 2,
	}

	internal static class syqsj
	{
		internal const int qyzrx = 15;
		internal const int bibor = 16;
	}

	internal enum tgklw : int
	{
		upulk = 0,
		uwqez = 1,
		lmpgd = 2,
	}

	/// <summary>
	/// Has the same signature as wfehu, yet the two are separate delegate types, so an instance of
	/// one cannot be assigned to the other without wrapping it.
	/// </summary>
	internal delegate int thkrh<T0>(
		System.ArraySegment<T0> segment);

	/// <summary>
	/// Names of the three ML-KEM parameter sets from FIPS 203, in order of increasing size.
	/// </summary>
	internal static class tlzxb
	{
		public const string zshaj = "MLKem512";
		public const string rkrph = "MLKem768";
		public const string wyqft = "MLKem1024";
	}

	/// <summary>
	/// Because it is itself a bvroy and also enumerates bvroy items, one instance can be nested
	/// inside another, and rcffv returns items of this same interface.
	/// </summary>
	internal interface tmxzo :
		bvroy,
		System.Collections.Generic.IEnumerable<bvroy>,
		System.Collections.IEnumerable
	{
		System.Collections.Generic.IEnumerable<
			tmxzo> rcffv();

		System.Collections.Generic.IEnumerable<
			tvxmi> ogrlm();

		bvroy xxyuk(
			bvroy p0);

		khddk dfgei();
	}

	internal interface tymso
	{
		int Timeout { get; set; }

		bool xswan(
			int p0);

		int Receive(
			byte[] buffer,
			int offset,
			int count);

		int Send(
			byte[] buffer,
			int offset,
			int count);

		void Close();
	}

	/// <summary>
	/// Every member except dhzxp takes a string as its first argument.
	/// </summary>
	internal interface ubbsc
	{
		ocrtc etwra(
			string p0,
			string p1);

		uvccn hwbhi(
			string p0,
			ajyga p1,
			cnnol p2);

		void ffhdx(
			string p0);

		void dwigs(
			string p0);

		void koznm(
			string p0);

		vecxb ubgrl(
			string p0);

		void gdfrw(
			string p0,
			vecxb p1);

		void tuojm(
			string p0,
			string p1);

		void feyrz(
			string p0,
			string p1);

		rkucz dhzxp();
	}

	internal enum ublvx : int
	{
		cmdwp = 0,
		xacta = 1,
		dxnhc = 2,
	}

	internal enum ubtoi : int
	{
		wazet = 1,
		wwcob = 2,
		gowdd = 4,
		bfexh = 8,
		fdmmj = 16,
		ncniv = 32,
		vgzns = 64,
		uwmbi = 128,
		fcwwu = 256,
		alcme = 512,
		jqqqo = 1024,
		misou = 2048,
		nvzrf = 4096,
		ghixl = 8192,
		zqkwx = 16384,
		wlqui = 32768,
		iwvcf = 65536,
		jclfe = 131072,
		/// <summary>
		/// Masks: 15728816 is 0xF000B0, which is bits 20 to 23 plus uwmbi, ncniv and fdmmj
		/// (128+32+16). 251658296 is 0xF000038, which is bits 24 to 27 plus ncniv, fdmmj and bfexh
		/// (32+16+8). 2147483647 sets all 31 non-sign bits.
		/// </summary>
		rpkgf = 15728816,
		zgepg = 251658296,
		rstkl = 2147483647,
	}

	/// <summary>
	/// Implementors must support both Dispose and DisposeAsync, so callers may release an instance
	/// with either a using or an await using statement.
	/// </summary>
	internal interface udxcm :
		bfkae,
		System.IDisposable,
		System.IAsyncDisposable
	{
		System.Threading.Tasks.Task<int> SendAsync(
			System.ArraySegment<byte> data);

		System.Threading.Tasks.Task ShutdownAsync();
	}

	/// <summary>
	/// pckvf has the same signature as in ysksd, and wvakj matches the one in sixdu, so a class
	/// implementing both interfaces can satisfy each pair with a single method.
	/// </summary>
	internal interface uvccn :
		xpmoe
	{
		long xegwb { get; }

		int qbkmk(
			byte[] p0,
			int p1,
			int p2);

		void egphk(
			byte[] p0,
			int p1,
			int p2);

		long pckvf(
			ublvx p0,
			long p1);

		void pwpbs();
	}

	internal static class vbfor
	{
		public const string zytja = "none";
		public const string ljyqo = "nistp256";
		public const string gbxej = "nistp384";
		public const string rusax = "nistp521";
		public const string osdcs = "brainpoolp256r1";
		public const string dykss = "brainpoolp384r1";
		public const string aecyq = "brainpoolp512r1";
		public const string qbtal = "secp256k1";
		public const string xrnaw = "secp256r1";
		public const string eywsb = "secp384r1";
		public const string mjgua = "secp521r1";
		public const string qgxik = "curve25519";
		public const string ttybi = "x25519";
		public const string tpxnm = "ed25519";
	}

	internal static class vowcr
	{
		/// <summary>
		/// GetNetworkParams returns a Win32 status code directly. If the buffer is too small, it
		/// writes the needed size back through pOutBufLen, so callers can query the size first and
		/// then allocate.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport(
			"iphlpapi.dll",
			EntryPoint = "GetNetworkParams",
			CharSet = global::System.Runtime.InteropServices.CharSet.Unicode,
			SetLastError = true)]
		public static extern int GetNetworkParams(
			nint pFixedInfo,
			ref int pOutBufLen);
	}

	[Flags]
	internal enum vqxfx : int
	{
		/// <summary>
		/// Members are listed from the high bit down. arznm at 32768 lies apart from the contiguous
		/// low byte.
		/// </summary>
		osqni = 128,
		tgcad = 64,
		dvvce = 32,
		pluxx = 16,
		hdfhl = 8,
		ylqnh = 4,
		svrym = 2,
		uwomf = 1,
		arznm = 32768,
	}

	internal enum vypbb : int
	{
		feguj = 0,
		ypmnq = 1,
		oxfyq = 2,
	}

	[Flags]
	internal enum vzmma : int
	{
		qvqfp = 1,
		cxeen = 2,
		zutja = 4,
		ypcrl = 8,
		ygygm = 16,
		dioew = 32,
		ldvsl = 64,
		/// <summary>
		/// 111 sets every bit above except ygygm: 1+2+4+8+32+64.
		/// </summary>
		dkyjm = 111,
	}

	internal interface wbwmu
	{
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo
			xvxvv(
				byte[] p0);

		byte[] bkvap(
			Rebex.Security.Cryptography.Pkcs.PublicKeyInfo p0);
	}

	internal delegate int wfehu<T0>(
		System.ArraySegment<T0> segment);

	internal interface wktkd
	{
		jqwro npgql();

		jqwro ruhqs(
			Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo p0);

		jqwro zdfjf(
			Rebex.Security.Cryptography.Pkcs.PublicKeyInfo p0);
	}

	internal interface wpezl
	{
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo
			skruj(
			bwzki p0,
			string p1);

		nmlrb wgkrt(
			Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo p0,
			string p1);
	}

	internal interface wrnwp :
		jkdcl
	{
		bool jzcib { get; }
	}

	/// <summary>
	/// Each argument shape has two members, one returning bool and one returning void: a T0 value,
	/// an exception list, a single exception, and the completion source alone.
	/// </summary>
	internal interface wvgbl<T0>
	{
		bool bcgzd(
			T0 p0,
			System.Threading.Tasks.TaskCompletionSource<T0> p1);

		void fzzat(
			T0 p0,
			System.Threading.Tasks.TaskCompletionSource<T0> p1);

		bool brnjj(
			System.Collections.Generic.IEnumerable<
				System.Exception> p0,
			System.Threading.Tasks.TaskCompletionSource<T0> p1);

		bool rpgfz(
			System.Exception p0,
			System.Threading.Tasks.TaskCompletionSource<T0> p1);

		void klbsc(
			System.Collections.Generic.IEnumerable<
				System.Exception> p0,
			System.Threading.Tasks.TaskCompletionSource<T0> p1);

		void rfvis(
			System.Exception p0,
			System.Threading.Tasks.TaskCompletionSource<T0> p1);

		bool tttbg(
			System.Threading.Tasks.TaskCompletionSource<T0> p0);

		void wxvqc(
			System.Threading.Tasks.TaskCompletionSource<T0> p0);
	}

	internal interface xpmoe
	{
		void corns(bool p0);
		void wvakj(vecxb p0);
	}

	internal enum yjjal : int
	{
		dxwzb = 0,
		neviw = 1,
		aonxh = 2,
	}

	internal enum ylyzy : int
	{
		txnmo = 0,
		ggvwt = 1,
		xqjnj = 2,
		oszku = 3,
	}

	internal interface ymopl :
		System.IDisposable
	{
		int InputBlockSize { get; }
		void rwnto(byte[] p0);
		void rflky(byte[] p0);

		/// <summary>
		/// Takes two arrays, each followed by an int position, with an extra int after the first
		/// array.
		/// </summary>
		int chype(
			byte[] p0,
			int p1,
			int p2,
			byte[] p3,
			int p4);
	}

	/// <summary>
	/// Forms two symmetric pairs: each int-taking member returns a grxqa&lt;T0&gt; or a T0[], and a
	/// matching void member takes that same type back.
	/// </summary>
	internal interface ymugk<T0>
	{
		grxqa<T0> qijwu(
			int p0);

		void mpcnl(
			grxqa<T0> p0);

		T0[] pmbiz(
			int p0);

		void azjsf(
			T0[] p0);
	}

	/// <summary>
	/// Offers parallel queries keyed by giunx and by ChannelBindingType, each as a getter paired
	/// with a bool test.
	/// </summary>
	internal interface ypakl
	{
		Rebex.Security.Authentication.ChannelBinding rfkij(
			giunx p0);

		bool xmvfj(
			giunx p0);

		Rebex.Security.Authentication.ChannelBinding GetChannelBinding(
			Rebex.Security.Authentication.ChannelBindingType bindingType);

		bool HasChannelBinding(
			Rebex.Security.Authentication.ChannelBindingType bindingType);
	}

	internal interface yshdm
	{
		/// <summary>
		/// The class constraint limits the type argument to reference types.
		/// </summary>
		TInterface wsanw<TInterface>()
			where TInterface : class;
	}

	internal interface ysksd :
		sixdu
	{
		long pckvf(
			ublvx p0,
			long p1);

		/// <summary>
		/// A ValueTask should be awaited only once, so callers needing the result more than once
		/// should convert it with AsTask.
		/// </summary>
		System.Threading.Tasks.ValueTask<int> lsilc(
			byte[] p0,
			int p1,
			int p2);

		System.Threading.Tasks.Task fsdfs(
			byte[] p0,
			int p1,
			int p2);

		System.Threading.Tasks.Task kjehd();
	}

	internal interface zcsai
	{
		/// <summary>
		/// acghe takes one more byte array than ykhnp and returns only a bool.
		/// </summary>
		byte[] ykhnp(
			byte[] p0,
			rfpma p1);

		bool acghe(
			byte[] p0,
			byte[] p1,
			rfpma p2);
	}

	internal interface zoyvf :
		ymopl,
		System.IDisposable
	{
		int inewj(
			byte[] p0,
			int p1);
	}
}
