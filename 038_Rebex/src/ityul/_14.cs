/*
 * Declares interface contracts and two enums with no logic of their own: a contract that moves
 * bytes through buffer, offset and count, PrivateKeyInfo conversion to and from byte arrays,
 * producing and checking a signature over byte arrays with shared einzz parameters, factories for
 * ICryptoTransform objects, and completion callbacks over cakhi<T>.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace ityul
{
	internal interface abkhc : ejxff
	{
		long eulhs { get; }

		int gkvop(byte[] buffer, int offset, int count);

		void vjqiw(byte[] buffer, int offset, int count);

		long dzlju(mvctq mode, long value);

		void ytaaz();
	}

	internal interface acjei
	{
		yrpio jocad();
	}

	internal interface acmyt
	{
		TInterface oxycm<TInterface>() where TInterface : class;
	}

	internal interface afeos
	{
		PrivateKeyInfo xyohf(byte[] data);

		byte[] jltlv(PrivateKeyInfo key);
	}

	internal interface aljec
	{
		jcwga zbbrd { get; }

		void zucpr(byte[] buffer, int offset, int count, ylebs context);

		int oiwmz(byte[] buffer, int offset, int count);

		int hkjzl();
	}

	internal interface amwmc
	{
		bool cdnpd(einzz parameters);

		byte[] cmncn(byte[] data, einzz parameters);

		bool cfqvj(byte[] data, byte[] signature, einzz parameters);
	}

	/// <summary>
	/// Members run contiguously from 1 to 20 with none at 0, so default(aojns) matches no named
	/// member.
	/// </summary>
	internal enum aojns
	{
		pybra = 1,
		hbdct = 2,
		sdgvc = 3,
		ukzxf = 4,
		aicav = 5,
		mtljx = 6,
		qmpos = 7,
		miunr = 8,
		vjlpt = 9,
		ngqul = 10,
		iwqjk = 11,
		jcusm = 12,
		aqjri = 13,
		jdseb = 14,
		jpwzp = 15,
		kckho = 16,
		moynh = 17,
		dxviy = 18,
		scwoj = 19,
		yfplx = 20
	}

	internal enum aomtm
	{
		qrzix = 0,
		zhgul = 1,
		qayry = 2
	}

	internal interface awhzo
	{
		zpqjs lqvcb();

		zpqjs mrvzd(PrivateKeyInfo privateKey);

		zpqjs qtqzo(PublicKeyInfo publicKey);
	}

	internal interface axymt
	{
		byte[] gmsaz { get; set; }

		byte[] ymdnu { get; set; }

		int tspma { get; set; }

		KeySizes[] ufzpc { get; }

		ICryptoTransform guoth();

		/// <summary>
		/// xvxhc and vwrff take an explicit key and IV, while guoth and bcvwy take none.
		/// </summary>
		ICryptoTransform xvxhc(byte[] key, byte[] iv);

		ICryptoTransform bcvwy();

		ICryptoTransform vwrff(byte[] key, byte[] iv);

		void saohx();

		void bzppw();
	}

	internal interface bbako
	{
		lobdc iqwvy { get; }
	}

	/// <summary>
	/// Every method receives the cakhi&lt;T&gt; to act on, and the eight form four pairs with
	/// identical arguments, one returning bool and one returning void.
	/// </summary>
	internal interface bdzwg<T>
	{
		bool slxro(T result, cakhi<T> completion);

		void kjrna(T result, cakhi<T> completion);

		bool fecun(IEnumerable<Exception> exceptions, cakhi<T> completion);

		bool aooxf(Exception exception, cakhi<T> completion);

		void wmpks(IEnumerable<Exception> exceptions, cakhi<T> completion);

		void vefzl(Exception exception, cakhi<T> completion);

		bool ckrra(cakhi<T> completion);

		void hgxzg(cakhi<T> completion);
	}

	internal interface bjsrs : aljec
	{
		bool thtyy { get; }
	}
}
