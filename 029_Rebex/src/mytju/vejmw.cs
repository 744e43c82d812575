namespace mytju;
using System;

/// <summary>
/// Represents a TLS extension containing a list of key exchange modes.
/// </summary>
internal struct vejmw : IEquatable<vejmw>
{
	[wbgkc]
	private bool isInitialized;

	[wbgkc]
	private txedd<gctql> modes;

	/// <summary>
	/// Gets the list of modes.
	/// </summary>
	public txedd<gctql> iwmas => modes;

	/// <summary>
	/// Gets a value indicating whether this <see cref="vejmw"/> is initialized.
	/// </summary>
	public bool cfjhu => isInitialized;

	/// <summary>
	/// Gets the <see cref="System.Func{T, TResult}"/> delegate which converts a TLS extension into
	/// <see cref="vejmw"/> instance.
	/// </summary>
	public static Func<uzjjj, vejmw> cjqdq => parser;

	public bool djqib()
	{
		// This is true when xiuuv appears anywhere in the list.
		return Contains(gctql.xiuuv);
	}

	public bool vcnvd()
	{
		// This is true when vwlum appears anywhere in the list.
		return Contains(gctql.vwlum);
	}

	private bool Contains(gctql mode)
	{
		return modes.bdchu((gctql item) => item.Equals(mode));
	}

	public vejmw(txedd<gctql> keModes)
	{
		this = default(vejmw);
		// Only a value reporting vbrqz is rejected here, so an empty list is allowed.
		if (keModes.vbrqz)
		{
			throw new ArgumentException(fs.gh(52703));
		}
		modes = keModes;
		isInitialized = true;
	}

	/// <summary>
	/// Provides implicit conversion to vejmw.
	/// </summary>
	/// <param name="extension">Extension containing vejmw.</param>
	public static implicit operator vejmw(uzjjj @extension)
	{
		return Parse(@extension);
	}

	private static vejmw Parse(uzjjj extension)
	{
		if (extension.tbazy != rofdf.hfiir)
		{
			throw new InvalidCastException();
		}
		using (lyjiw reader = lobxe.rlqbm.gwgjq(extension.hapcz))
		{
			// The extension data length must cover at least the one-byte count.
			if (reader.vkxow() < 1)
			{
				throw new cbhjk(fs.gh(58955));
			}
			// A one-byte count is followed by one byte per mode.
			byte cnt = reader.yaeyc();
			gctql[] y = ztsge.hknop(reader, ReadMode, cnt);
			if (!ztsge.ekapr(reader))
			{
				throw new cbhjk(fs.gh(58955));
			}
			return new vejmw((txedd<gctql>)y);
		}
	}

	private static gctql ReadMode(lyjiw reader)
	{
		byte num = reader.yaeyc();
		// A byte that cztwf.jvfbs does not accept aborts the whole parse.
		if (!cztwf.jvfbs((gctql)num))
		{
			throw new cbhjk(fs.gh(58955));
		}
		return (gctql)num;
	}

	/// <summary>
	/// Provides implicit conversion to <see cref="uzjjj"/>.
	/// </summary>
	/// <param name="keyShareHelloRetryRequest">The vejmw.</param>
	public static implicit operator uzjjj(vejmw keyShareHelloRetryRequest)
	{
		return keyShareHelloRetryRequest.ntdri();
	}

	public uzjjj ntdri()
	{
		if (!cfjhu)
		{
			lgvhx.lbobt<vejmw>();
		}
		txedd<gctql> items = iwmas;
		int count = items.qkqxh;
		// The data length is the count byte plus one byte per mode. For example, 2 modes give 3.
		ushort dddtu = (ushort)(count + 1);
		return new ghovv<vejmw>(rofdf.hfiir, this, delegate(glscb writer)
		{
			writer.ketel(dddtu);
			// The count is written as a single byte, matching the one-byte count that Parse reads.
			writer.iuokh((byte)count);
			items.xpnpv(delegate(gctql mode)
			{
				writer.iuokh((byte)mode);
			});
		}, dddtu);
	}

	public bool Equals(vejmw other)
	{
		return iwmas.Equals(other.iwmas);
	}

	public override bool Equals(object obj)
	{
		if (obj is vejmw)
		{
			return Equals((vejmw)obj);
		}
		return false;
	}

	public override int GetHashCode()
	{
		return iwmas.GetHashCode();
	}

	[wbgkc]
	private static Func<uzjjj, vejmw> parser = (uzjjj extension) => Parse(extension);
}
