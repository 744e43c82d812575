/*
 * Two shared engines, which differ only in a default flag, bind certificates, build chains and
 * validate chains. Binding is handed to hwrii.dcuex, but only when mwjbf.hptzt is set and the
 * process runs on Windows; otherwise it throws. Chain building runs vukvu, builds a chain with
 * fokqi.ovsmq(), may try a second build with druvl.reuco, and passes the chosen chain to qehyl.
 * Validation wraps chain.ojdcp between aaumz, called before, and dwmen, which receives the result.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;

namespace tzguv;

internal sealed class axxfk : bwumw
{
	private static readonly bwumw standardEngine = new axxfk(false);

	/// <summary>
	/// Its defaultFlag is true, so the first bind option is on for every call through this engine.
	/// </summary>
	private static readonly bwumw forcingEngine = new axxfk(true);

	private readonly bool defaultFlag;

	public static bwumw awmgw()
	{
		return standardEngine;
	}

	public static bwumw czsll()
	{
		return forcingEngine;
	}

	private axxfk(bool flag)
	{
		defaultFlag = flag;
	}

	public override void zpgsc(nlvws certificate, kdffz location, dxkcv options)
	{
		// The default is OR'ed with options.qiklb, so options can turn this flag on but never off
		// in the forcing engine.
		bool firstOption = defaultFlag;
		bool secondOption = false;
		bool thirdOption = false;
		if (options != null)
		{
			firstOption |= options.qiklb;
			secondOption = options.oohfm;
			thirdOption = options.ywqfu;
		}
		if (mwjbf.hptzt && OperatingSystem.IsWindows())
		{
			hwrii.dcuex(certificate, location, firstOption, secondOption, thirdOption);
			return;
		}
		throw new CryptographicException("Permanent bind is not supported on this platform.");
	}

	public override fokqi ddnzu(nlvws certificate, IEnumerable<nlvws> extraCertificates)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		// The store made from extra certificates is owned here and disposed in finally; when
		// extraCertificates is null, certificate.ycqca() is used instead and is not disposed here.
		vskma extraStore = ((extraCertificates != null) ? vskma.hmugg(extraCertificates) : null);
		try
		{
			return tajcr(certificate, extraStore ?? certificate.ycqca());
		}
		finally
		{
			extraStore?.Dispose();
		}
	}

	internal override fokqi tajcr(nlvws certificate, vskma store)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		vukvu(certificate);
		fokqi chain = fokqi.pgcty(certificate, store, fokqi.ovsmq());
		// The second build runs only when ucicw.gquab is set and the first chain's yeped is null;
		// it replaces the first only if its xikrh is strictly larger, so a tie keeps the first
		// chain.
		if (ucicw.gquab && chain.yeped == null)
		{
			fokqi alternativeChain = fokqi.pgcty(certificate, store, druvl.reuco);
			if (alternativeChain.xikrh > chain.xikrh)
			{
				chain = alternativeChain;
			}
		}
		qehyl(certificate, chain);
		return chain;
	}

	public override ValidationResult mhtas(fokqi chain, ipqvs options)
	{
		if (chain == null)
		{
			throw new ArgumentNullException("chain");
		}
		llzbb flags;
		string expectedName;
		// With null options, validation uses the wdgcc flags and no expected name.
		if (options != null)
		{
			flags = options.nhudf;
			expectedName = options.hyrxb;
		}
		else
		{
			flags = llzbb.wdgcc;
			expectedName = null;
		}
		aaumz(chain);
		ValidationResult result = chain.ojdcp(expectedName, flags, fokqi.ovsmq());
		dwmen(chain, result);
		return result;
	}
}
