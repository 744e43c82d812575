/*
 * Holds the parameters for one TLS 1.3 hello: cipher suites, key shares, supported versions and
 * groups, an optional pre-shared key, four flags and a sequence value. It also owns an rftnm
 * secrets context, which it releases on Dispose. The public constructors either take every array
 * or derive the missing ones, and the main constructor rejects empty inputs and fills in defaults.
 * Most accessors call tymjq first, so they fail once the object is disposed. qcump, mnoaj, gfrhv,
 * rxrpw and tserm skip that check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex;
using static gp;

namespace przdo;

internal class saiiq : IDisposable
{
	private bool disposed;

	private uqlly configuration;

	private vtjyj<yyybm> versions;

	private rftnm secretsContext;

	private ArrayView<StandardCipherSuite> cipherSuites;

	private ArrayView<rshqa> keyShares;

	private readonly ArrayView<ealom> supportedVersions;

	private ArrayView<xdidz> supportedGroups;

	private bool firstFlag;

	private bool secondFlag;

	private bool thirdFlag;

	private bool fourthFlag;

	private krgyz<pkoeo> preSharedKey;

	private vtjyj<lzaya> additionalEntries;

	private vtjyj<PskKeyExchangeMode> pskModes;

	private ArrayView<ushort> cipherSuitesRaw;

	private ulong sequenceValue;

	private int? pskIndex;

	private bool secretsOnContext;

	/// <summary>
	/// Shared static defaults; each new instance starts from these, versions from defaultVersions
	/// and pskModes from defaultPskModes.
	/// </summary>
	private static readonly ArrayView<yyybm> defaultVersions;

	private static readonly vtjyj<PskKeyExchangeMode> defaultPskModes;

	/// <summary>
	/// Derives the raw cipher suite codes by casting each suite to ushort, and the supported
	/// versions from each key share's fdtku.
	/// </summary>
	public saiiq(ArrayView<StandardCipherSuite> cipherSuites, ArrayView<rshqa> keyShares, ArrayView<xdidz> supportedGroups)
		: this(cipherSuites, (ArrayView<ushort>)System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select((IEnumerable<StandardCipherSuite>)(object)cipherSuites, (StandardCipherSuite k) => (ushort)k)), keyShares, (ArrayView<ealom>)System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select((IEnumerable<rshqa>)(object)keyShares, (rshqa i) => i.fdtku)), supportedGroups)
	{
	}

	/// <summary>
	/// Derives the key shares from the versions instead, building one rshqa(value, true) for each
	/// supported version.
	/// </summary>
	public saiiq(ArrayView<StandardCipherSuite> cipherSuites, ArrayView<ealom> supportedVersions, ArrayView<xdidz> supportedGroups)
		: this(cipherSuites, (ArrayView<ushort>)System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select((IEnumerable<StandardCipherSuite>)(object)cipherSuites, (StandardCipherSuite j) => (ushort)j)), (ArrayView<rshqa>)System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select((IEnumerable<ealom>)(object)supportedVersions, (ealom i) => new rshqa(i, true))), supportedVersions, supportedGroups)
	{
	}

	public uqlly uowjz
	{
		get
		{
			tymjq();
			return configuration;
		}
		set
		{
			tymjq();
			configuration = value;
		}
	}

	public vtjyj<yyybm> sdcoh
	{
		get
		{
			tymjq();
			return versions;
		}
		set
		{
			tymjq();
			versions = value;
		}
	}

	public krgyz<pkoeo> hhhif
	{
		get
		{
			tymjq();
			return preSharedKey;
		}
		set
		{
			tymjq();
			preSharedKey = value;
		}
	}

	public ArrayView<StandardCipherSuite> lnplj
	{
		get
		{
			tymjq();
			return cipherSuites;
		}
	}

	public ArrayView<rshqa> helny
	{
		get
		{
			tymjq();
			return keyShares;
		}
	}

	public ArrayView<ealom> afjep
	{
		get
		{
			tymjq();
			return supportedVersions;
		}
	}

	public ArrayView<xdidz> dudru
	{
		get
		{
			tymjq();
			return supportedGroups;
		}
	}

	public bool kearh
	{
		get
		{
			tymjq();
			return firstFlag;
		}
		set
		{
			tymjq();
			firstFlag = value;
		}
	}

	public bool vatat
	{
		get
		{
			tymjq();
			return secondFlag;
		}
		set
		{
			tymjq();
			secondFlag = value;
		}
	}

	public bool klyyd
	{
		get
		{
			tymjq();
			return thirdFlag;
		}
		set
		{
			tymjq();
			thirdFlag = value;
		}
	}

	public bool ttjzj
	{
		get
		{
			tymjq();
			return fourthFlag;
		}
		set
		{
			tymjq();
			fourthFlag = value;
		}
	}

	public vtjyj<lzaya> vknsl
	{
		get
		{
			tymjq();
			return additionalEntries;
		}
		set
		{
			tymjq();
			additionalEntries = value;
		}
	}

	public vtjyj<PskKeyExchangeMode> mnxth
	{
		get
		{
			tymjq();
			return pskModes;
		}
		set
		{
			tymjq();
			pskModes = value;
		}
	}

	public ulong qcump
	{
		get
		{
			return sequenceValue;
		}
		set
		{
			sequenceValue = value;
		}
	}

	public ArrayView<ushort> mnoaj
	{
		get
		{
			return cipherSuitesRaw;
		}
	}

	public rftnm lvklr
	{
		get
		{
			tymjq();
			return secretsContext;
		}
	}

	/// <summary>
	/// An explicit index of zero or more wins. Otherwise a PSK must be present, must not have
	/// tuagy.pyueo set in yfhae, and must have a dptqe of zero or more.
	/// </summary>
	public bool gfrhv
	{
		get
		{
			int? index = pskIndex;
			// The non-short-circuit & also needs HasValue, because a null index would read as 0
			// and pass the comparison. An explicit -1 falls through to the PSK check.
			if (index.GetValueOrDefault() > -1 & index.HasValue)
			{
				return true;
			}
			if (!preSharedKey.wopni)
			{
				return false;
			}
			pkoeo psk = preSharedKey.zqxrh();
			if ((psk.yfhae & tuagy.pyueo) != 0)
			{
				return false;
			}
			return psk.dptqe > -1;
		}
	}

	/// <summary>
	/// An explicitly set index is returned even when it is -1, and it hides the PSK's dptqe. With
	/// no index and no PSK the result is -1.
	/// </summary>
	public int rxrpw
	{
		get
		{
			if (pskIndex.HasValue)
			{
				return pskIndex.Value;
			}
			if (preSharedKey.wopni)
			{
				pkoeo psk = preSharedKey.zqxrh();
				return psk.dptqe;
			}
			return -1;
		}
		set
		{
			// Anything below -1 is clamped, so setting -5 stores -1.
			pskIndex = Math.Max(-1, value);
		}
	}

	/// <summary>
	/// When a PSK is present its uzsfg takes precedence, so the setter only has an effect while no
	/// PSK is set.
	/// </summary>
	public bool vkzso
	{
		get
		{
			tymjq();
			if (preSharedKey.wopni)
			{
				pkoeo psk = preSharedKey.zqxrh();
				return psk.uzsfg;
			}
			return secretsOnContext;
		}
		set
		{
			tymjq();
			secretsOnContext = value;
		}
	}

	/// <summary>
	/// Exposes the PSK's qvzst only when ufeas is false and qvzst is non-null; otherwise it returns
	/// the empty option.
	/// </summary>
	public krgyz<vgexg> tserm
	{
		get
		{
			if (!preSharedKey.ufeas && preSharedKey.zqxrh().qvzst != null)
			{
				return new krgyz<vgexg>(preSharedKey.zqxrh().qvzst);
			}
			return krgyz<vgexg>.snfsr;
		}
	}

	static saiiq()
	{
		defaultVersions = (ArrayView<yyybm>)new yyybm[] { yyybm.jlqjb, yyybm.kjvkh };
		defaultPskModes = (vtjyj<PskKeyExchangeMode>)new PskKeyExchangeMode[] { PskKeyExchangeMode.psk_dhe_ke };
	}

	/// <summary>
	/// Throws ArgumentException when cipherSuites, keyShares or supportedGroups is empty.
	/// supportedVersions and cipherSuitesRaw are stored without checks.
	/// </summary>
	public saiiq(ArrayView<StandardCipherSuite> cipherSuites, ArrayView<ushort> cipherSuitesRaw, ArrayView<rshqa> keyShares, ArrayView<ealom> supportedVersions, ArrayView<xdidz> supportedGroups)
	{
		if (cipherSuites.IsEmpty)
		{
			throw new ArgumentException(he(39425), he(39525));
		}
		if (keyShares.IsEmpty)
		{
			throw new ArgumentException(he(39425), he(39546));
		}
		if (supportedGroups.IsEmpty)
		{
			throw new ArgumentException(he(39425), he(39499));
		}
		this.cipherSuites = cipherSuites;
		this.keyShares = keyShares;
		this.supportedVersions = supportedVersions;
		this.supportedGroups = supportedGroups;
		versions = (vtjyj<yyybm>)defaultVersions;
		firstFlag = false;
		secretsContext = new rftnm();
		secondFlag = true;
		thirdFlag = false;
		fourthFlag = ovcec.vbgnd;
		preSharedKey = krgyz<pkoeo>.snfsr;
		additionalEntries = itbpu.tkvce<lzaya>();
		pskModes = defaultPskModes;
		this.cipherSuitesRaw = cipherSuitesRaw;
		sequenceValue = uhjzh.dhvoi;
		secretsOnContext = false;
		disposed = false;
	}

	/// <summary>
	/// Builds a new qizqo from the current sequence value, so changes made to qcump before this
	/// call are carried over.
	/// </summary>
	public virtual qizqo hwcph()
	{
		return new qizqo(qcump);
	}

	/// <summary>
	/// Repeated calls do nothing after the first, so the secrets context is released once.
	/// </summary>
	public void Dispose()
	{
		if (disposed)
		{
			return;
		}
		fgnnw(disposing: true);
		disposed = true;
	}

	protected virtual void fgnnw(bool disposing)
	{
		if (disposing)
		{
			// When the PSK carries a qvzst, the context's dpwgk is reset to the empty option
			// before jnqrf runs.
			if (preSharedKey.wopni && preSharedKey.zqxrh().qvzst != null)
			{
				secretsContext.dpwgk = krgyz<jthdy>.snfsr;
			}
			secretsContext.jnqrf();
		}
	}

	/// <summary>
	/// After Dispose, every guarded accessor reports the disposed type through ytzsi.fybps.
	/// </summary>
	protected virtual void tymjq()
	{
		if (disposed)
		{
			ytzsi.fybps(GetType());
		}
	}
}
