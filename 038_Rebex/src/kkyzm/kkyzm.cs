/*
 * Declares the kkyzm contracts: interfaces for block transforms over byte arrays, an asynchronous
 * reader, and key-based byte-array operations, plus enums, a four-integer struct and a constants
 * class. None of these types hold state or run logic; implementers supply the behavior. Enum
 * values are written explicitly, so reordering members does not change them.
 */
using kkgwf;
using lijxt;
using oaocw;
using System.Diagnostics.CodeAnalysis;
using System;
namespace kkyzm
{
	internal interface wpicu : System.IDisposable
	{
		int InputBlockSize { get; }
		void nqxri(byte[] value);
		void ncupu(byte[] value);
		/// <summary>
		/// Input and output each take their own array and offset, so output can start anywhere. How
		/// the int result is formed is up to each implementer.
		/// </summary>
		int yterx(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
	}
}
namespace kkyzm
{
	/// <summary>
	/// A flags enum: 1 and 2 can be combined, so 3 means both are set.
	/// </summary>
	[System.FlagsAttribute]public enum wtetu : int
	{
		wmwbh = 1,
		finww = 2,
	}
}
namespace kkyzm
{
	internal struct xfnxa
	{
		public int erxsz;
		public int ihriy;
		public int nqscl;
		public int ntaix;
	}
}
namespace kkyzm
{
	internal interface xjlay
	{
		byte[] dmlty();
	}
}
namespace kkyzm
{
	public enum xlgrp : int
	{
		pckzb = 0,
		uhstv = 1,
		cbgzs = 2,
	}
}
namespace kkyzm
{
	public enum xnfgf : int
	{
		qxxyc = 0,
		lrppn = 1,
		elsfw = 2,
		/// <summary>
		/// The values jump from 2 to 5, so 3 and 4 are not named members.
		/// </summary>
		komoe = 5,
	}
}
namespace kkyzm
{
	internal enum xnmjh : byte
	{
		rvepq = 0,
		xzrss = 1,
		gixfb = 2,
	}
}
namespace kkyzm
{
	internal interface xpugk
	{
		uokwm decof { get; }
	}
}
namespace kkyzm
{
	internal enum xrenu : int
	{
		wiomu = 2,
		rxxkq = 3,
		lcdqt = 5,
		jbxjr = 6,
		jjqpm = 18,
		xfrfu = 25,
		nbzqg = 29,
		qbfeh = 30,
		lixub = 32,
		yglyz = 39,
		fzffo = 80,
		adqkp = 87,
		ixsbq = 110,
		mltiu = 112,
		xsdsf = 123,
		ytzob = 145,
		ewgyz = 183,
		tngla = 206,
		lwzoe = 267,
	}
}
namespace kkyzm
{
	internal interface xtkcw
	{
		kapts gmaoy(ieacn source);
		bool doeup(ieacn source);
		kapts yzhde(myykn source);
		bool hcrvr(myykn source);
	}
}
namespace kkyzm
{
	internal interface xwppq : wpicu, System.IDisposable
	{
		/// <summary>
		/// Adds a buffer, offset and count method on top of every member of wpicu.
		/// </summary>
		void ykqtf(byte[] buffer, int offset, int count);
	}
}
namespace kkyzm
{
	internal interface xyufn : zfosr, System.IDisposable, System.IAsyncDisposable
	{
		/// <summary>
		/// Takes an ArraySegment, so callers pass a window of an array rather than a separate
		/// offset and count.
		/// </summary>
		System.Threading.Tasks.Task<int> xvpvd(System.ArraySegment<byte> buffer);
	}
}
namespace kkyzm
{
	internal interface ycgas
	{
		bool plvkw(hstgm key);
		byte[] slpjg(byte[] data, hstgm key);
		byte[] xygpr(byte[] data, hstgm key);
	}
}
namespace kkyzm
{
	internal enum yfuyf : int
	{
		ikqto = 0,
		xmgbz = 1,
		uxtol = 2,
	}
}
namespace kkyzm
{
	public enum ykrsy : int
	{
		vyuoh = 0,
		ozlwt = 1,
	}
}
namespace kkyzm
{
	/// <summary>
	/// Same shape as Func&lt;T0, T1&gt;: one argument in, one result out.
	/// </summary>
	internal delegate T1 ykxuc<T0, T1>(T0 argument);
}
namespace kkyzm
{
	[System.FlagsAttribute]public enum yudop : long
	{
		/// <summary>
		/// Zero means no flags are set. The other members are distinct powers of two, so they
		/// combine with bitwise OR.
		/// </summary>
		ouyal = 0L,
		ueapm = 1L,
		ezlor = 2L,
		alwhg = 4L,
		pyztf = 8L,
		bqxza = 16L,
	}
}
namespace kkyzm
{
	internal static class yzddt
	{
		public const int fxsef = 8;
		public const int shbsh = 16;
		public const int ivcoz = 12;
		public const int qsjci = 16;
		public const string jrrum = "Authentication tag check failed.";
	}
}
namespace kkyzm
{
	public enum zdcvj : int
	{
		/// <summary>
		/// The only negative member. The values also skip 4.
		/// </summary>
		ougeb = -1,
		vecrl = 0,
		uctzf = 1,
		mhthu = 2,
		oefgv = 3,
		yaoxz = 5,
		sibzp = 6,
	}
}
namespace kkyzm
{
	public enum zdzqt : int
	{
		bhlwm = 0,
		svevk = 1,
		qqscn = 2,
		qiqmo = 3,
		hdwav = 4,
		emywa = 5,
		sqxif = 6,
		ksdec = 7,
	}
}
namespace kkyzm
{
	internal enum zkfit : int
	{
		iksje = 1,
		dlhkm = 2,
		iqzkz = 3,
		asfxi = 4,
		iwtso = 5,
	}
}
namespace kkyzm
{
	internal interface zsawb : System.IDisposable
	{
		int orbra(lsifz<byte> first, lsifz<byte> second, lsifz<byte> third, lsifz<byte> fourth, lsifz<byte> fifth);
	}
}
namespace kkyzm
{
	[System.FlagsAttribute]internal enum zyvoi : int
	{
		wohxr = 1,
		dvvnq = 2,
		schnr = 4,
		xdvxv = 8,
		yyoex = 16,
		nbjxa = 32,
		uourw = 64,
		/// <summary>
		/// A combined mask: 111 = 1+2+4+8+32+64, which is every flag except yyoex (16).
		/// </summary>
		wkidq = 111,
	}
}
namespace kkyzm
{
	internal interface zzjst
	{
		byte[] zbudx(byte[] data);
	}
}
