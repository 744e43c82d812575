/*
 * Declares contracts for a node-based file system and for helper components that read bytes, build
 * keyed objects and handle async items. brtka works on dypwa nodes and jyhqr paths, and most of
 * its operations come as a node form and a path form that both return a dypwa; it also inherits
 * cjlka lookups and the name-based calls of hhalj. Each dypwa points back to its brtka through
 * fenbl, so a caller holding a node can reach the system that owns it. The enums, delegates and
 * fxtgf carry no logic of their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Rebex.IO.FileSystem;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace ityul
{
	internal interface brtka : niezx, hhalj, IDisposable, cjlka
	{
		string ejvub { get; }

		objiw feafu { get; }

		object ssfoe { get; set; }

		/// <summary>
		/// dmhri, ygtag and xedos all take two nodes; yhlti, zpemd, xqorp, rlfnx, kqppw and xrlqc
		/// cover the mixed and path-only combinations, so either side can be given as a path or a
		/// node.
		/// </summary>
		dypwa dmhri(dypwa source, dypwa target);

		dypwa yhlti(jyhqr source, dypwa target);

		dypwa xivoa(dypwa node, string name);

		dypwa ebena(jyhqr path, string name);

		dypwa ygtag(dypwa source, dypwa target);

		dypwa xqorp(dypwa source, jyhqr target);

		dypwa zpemd(jyhqr source, dypwa target);

		dypwa xedos(dypwa source, dypwa target);

		dypwa rlfnx(jyhqr source, jyhqr target);

		dypwa kqppw(jyhqr source, dypwa target);

		dypwa xrlqc(dypwa source, jyhqr target);

		dypwa ujmrd(dypwa node);

		dypwa bdoox(jyhqr path);

		NodeContent fshib(jyhqr path, NodeContentParameters parameters);

		NodeContent nlnvq(dypwa node, NodeContentParameters parameters);

		dypwa deofq(jyhqr path, NodeContent content);

		dypwa zultp(dypwa node, NodeContent content);

		dypwa edyxf(dypwa node, NodeAttributes attributes);

		dypwa kxyqs(jyhqr path, NodeAttributes attributes);

		long dbqjj(dypwa node);

		long sqgza(jyhqr path);

		NodeAttributes azlgr(dypwa node);

		NodeAttributes jzyrx(jyhqr path);

		NodeTimeInfo oryyl(dypwa node);

		NodeTimeInfo pcdqp(jyhqr path);

		dypwa blueu(dypwa node, NodeTimeInfo timeInfo);

		dypwa vfrpa(jyhqr path, NodeTimeInfo timeInfo);

		/// <summary>
		/// type defaults to NodeType.All; TNode may be any class implementing dypwa, such as ijcyh.
		/// </summary>
		IEnumerable<TNode> bmjxx<TNode>(dypwa node, NodeType type = NodeType.All) where TNode : class, dypwa;

		IEnumerable<TNode> siodj<TNode>(jyhqr path, NodeType type = NodeType.All) where TNode : class, dypwa;

		jyhqr hxrhh(dypwa node);
	}

	internal enum bssmy
	{
		mjtep = 1,
		edfek = 2
	}

	/// <summary>
	/// Reads bytes and typed values: single bytes, booleans, signed and unsigned integers of 16, 32
	/// and 64 bits, byte arrays and strings; gloui fills a caller's buffer, while ingbg and fungv
	/// take a count and return a byte[] or a pwext&lt;byte&gt;.
	/// </summary>
	internal interface cachl : IDisposable
	{
		int jiyne { get; }

		int fnjob { get; set; }

		void vxmei(int count);

		byte getaj();

		void gloui(byte[] buffer, int offset, int count);

		byte[] ingbg(int count);

		pwext<byte> fungv(int count);

		byte[] ckhpq();

		bool bfcyv();

		long woiqt();

		ulong gzwcm();

		int zovpz();

		uint xnuca();

		short vokww();

		ushort secsk();

		byte[] zdaos();

		string mcpsp();

		string xgffq();

		string[] avxyy();

		byte[] yaxrw();

		string srors();

		pwext<byte> axize();

		pwext<byte> nluks();

		pwext<byte> dodwe(pwext<byte> buffer);
	}

	internal interface cjdfe<T> : IDisposable
	{
		void imhgd(T item);

		yrpio dxdtm(T item);

		zqpvy<T> rpxrs(zrbod cancellation);

		T[] rtajk();
	}

	internal interface cjlka
	{
		IEnumerable<dypwa> dnqyg(IEnumerable<jyhqr> paths);

		IEnumerable<TNode> sudvd<TNode>(IEnumerable<jyhqr> paths) where TNode : class, dypwa;

		dypwa npgwg(jyhqr path);

		TNode vytmc<TNode>(jyhqr path) where TNode : class, dypwa;

		bool naweg(jyhqr path);

		bool xlwwg(dypwa node);

		rniyb epefo();
	}

	internal interface dagxh
	{
		byte[] pwliv();
	}

	internal interface djuim
	{
		musut jvojp(string path, string filter);

		abkhc piuea(string path, sowmf mode, oxvsb access);

		void iwdrs(string path);

		void utvaa(string path);

		void qirhi(string path);

		pwtjz errce(string path);

		void bcecb(string path, pwtjz value);

		void zftdu(string sourcePath, string targetPath);

		void kejhg(string sourcePath, string targetPath);

		wbxya qtkwg();
	}

	/// <summary>
	/// pcgpa through ywtpo are single bits that can be combined with OR, e.g. pcgpa | fezsq is 5;
	/// qzaki is the empty set.
	/// </summary>
	[Flags]
	internal enum dtaad
	{
		qzaki = 0,
		pcgpa = 1,
		faqfm = 2,
		fezsq = 4,
		ywtpo = 8
	}

	internal interface dypwa : IEnumerable<dypwa>, IEnumerable
	{
		brtka fenbl { get; }

		string zxido { get; }

		string zzqeb { get; }

		string mggwl { get; }

		jyhqr adlpe { get; }

		NodeType yiyhg { get; }

		dypwa cbzlf { get; }

		bool wsapc { get; }

		bool fhvuj { get; }

		bool jpcrd { get; }

		bool wjlmb { get; }

		long fiovl { get; }

		NodeAttributes qjxkw { get; }

		NodeTimeInfo pmtgp { get; }

		bool rzxiw { get; }

		object emmgb { get; set; }

		zpwhn uetgn { get; }

		IEnumerable<dypwa> wqhhl();

		IEnumerable<dypwa> yzqaw(NodeType type);

		NodeContent dnkit(NodeContentParameters parameters);

		dypwa njiiq();

		dypwa mcnxi();

		dypwa rjinn(string name);

		dypwa spjpm(dypwa target);

		dypwa rwlwz(dypwa target);

		dypwa lpthq(NodeContent content);

		dypwa tfybc(NodeAttributes attributes);

		dypwa rtqij(NodeTimeInfo timeInfo);

		bool atltd();

		dypwa dlbmb(rniyb context);

		bool tyxjl(Func<dypwa, bool> predicate);
	}

	/// <summary>
	/// zrmpb is the zero default; the others are fixed codes to be compared by exact value.
	/// </summary>
	internal enum ecbaq
	{
		zrmpb = 0,
		bxdfv = 1162040064,
		zixjo = 1162038016,
		papop = 1162036304,
		pjdnb = 1162036310,
		stdhj = 1162038096,
		auzlg = 1162038102,
		gwacd = 1162036224,
		ikchh = 4539211
	}

	internal interface ejxff
	{
		void atuzh(bool value);

		void wdrjn(pwtjz value);
	}

	internal interface enkeu : IDisposable
	{
		int bsiha(pwext<byte> buffer1, pwext<byte> buffer2, pwext<byte> buffer3, pwext<byte> buffer4, pwext<byte> buffer5);
	}

	internal enum eujcf
	{
		tzljk = 0,
		wfpmt = 1,
		brdiz = 2
	}

	internal delegate TResult fbsxb<T1, T2, T3, T4, T5, T6, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);

	internal static class ffmeq
	{
		public const SymmetricKeyAlgorithmId kndfk = (SymmetricKeyAlgorithmId)7;
	}

	internal interface fsnyf
	{
		bool zvlai { get; }

		yrpio WriteAsync(byte[] buffer, int offset, int count, zrbod cancellationToken);
	}

	/// <summary>
	/// All three array references share offset 0, so each field reads whatever array was last
	/// stored through any of them.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct fxtgf
	{
		[FieldOffset(0)]
		public byte[] jkglt;

		[FieldOffset(0)]
		public ulong[] diudm;

		[FieldOffset(0)]
		public uint[] uuukw;
	}

	/// <summary>
	/// Same five pwext&lt;byte&gt; buffers and int result as enkeu.bsiha; gnxvr creates both kinds.
	/// </summary>
	internal interface gccfz : IDisposable
	{
		int ctuoi(pwext<byte> buffer1, pwext<byte> buffer2, pwext<byte> buffer3, pwext<byte> buffer4, pwext<byte> buffer5);
	}

	internal interface gnxvr
	{
		/// <summary>
		/// All four factories take the same key and qzspo options and differ only in the contract
		/// they return.
		/// </summary>
		iwgsu mybqb(byte[] key, qzspo options);

		ifobz beplp(byte[] key, qzspo options);

		gccfz qbplw(byte[] key, qzspo options);

		enkeu ykzbi(byte[] key, qzspo options);
	}

	internal enum gofvm
	{
		dlylc = 0,
		mfoyl = 1,
		qnksi = 2
	}

	internal enum gogww
	{
		ffybj = 0,
		upovy = 1
	}

	internal delegate void gsbql<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);

	internal interface gtzak
	{
		CspParameters zbwdw();

		PublicKeyInfo aidnu();

		PrivateKeyInfo ypibf(bool value);
	}

	internal enum hcbje
	{
		ncquv = 0,
		tevxr = 1,
		kejar = 2,
		liljn = 3,
		iwylw = 4
	}

	internal interface hhalj
	{
		ijcyh danka(string name, rniyb context, zpwhn options);

		atzrr snkea(string name, rniyb context, zpwhn options);

		rniyb qckwx(string name, rniyb context, zpwhn options);
	}

	/// <summary>
	/// Backed by ushort; besides lissg = 0 the members run contiguously from 256 to 260.
	/// </summary>
	internal enum hqukn : ushort
	{
		lissg = 0,
		fmypl = 256,
		kpoyv = 257,
		arotp = 258,
		senmw = 259,
		tgltb = 260
	}

	/// <summary>
	/// Not marked [Flags]; values skip 3 and 5, so casting 3 or 5 yields no named member.
	/// </summary>
	internal enum hwtls
	{
		qlfkq = 0,
		ljhdt = 1,
		deihz = 2,
		twenm = 4,
		nafcf = 6,
		xsmma = 7
	}

	internal delegate int hxwvv<T>(ArraySegment<T> segment);

	internal interface hzuzi
	{
		bool jlsev { get; }

		zqpvy<int> sialb(byte[] buffer, int offset, int count, zrbod cancellation);
	}

	internal interface ifobz : tuide, IDisposable
	{
		void hcbxt(byte[] buffer, int offset, int count);
	}

	internal enum ihdan
	{
		mdryw = 0,
		skqaj = 1,
		cchxv = 2,
		ycyvr = 3,
		ntlro = 4
	}

	/// <summary>
	/// Extends dypwa with boghh, wndwb and two fixin producers, so any ijcyh can also be passed
	/// where a dypwa is expected.
	/// </summary>
	internal interface ijcyh : dypwa, IEnumerable<dypwa>, IEnumerable
	{
		dypwa boghh { get; }

		dypwa wndwb();

		fixin gzqpw();

		fixin iafkx();
	}

	internal interface iluya : ytnuq, IDisposable, acjei
	{
		zqpvy<int> phksc(ArraySegment<byte> buffer);
	}
}
