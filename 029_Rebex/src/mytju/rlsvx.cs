namespace mytju;
using System;

/// <summary>
/// Represents the pre-shared key (PSK) data of the pre_shared_key extension.
/// </summary>
internal struct rlsvx : IEquatable<rlsvx>
{
	// Extension structure:
	// -------
	// 0 -  3: Standard header
	// 4 -  5: Index of selected PSK
	// -------
	private const int StartOffset = 0;

	[wbgkc]
	private bool isInitialized;

	[wbgkc]
	private bkqxi offeredPsks;

	[wbgkc]
	private bool isTruncated;

	[wbgkc]
	private ushort selectedIdentity;

	[wbgkc]
	private bool hasOfferedPsks;

	[wbgkc]
	private bool hasSelectedIdentity;

	internal rlsvx(bkqxi offeredPsks, bool isTruncated)
	{
		// Assigning default first clears every flag, so a throw below leaves no half-set state
		// behind.
		this = default;
		// The offered list must report scngx as true before anything is stored. Otherwise the
		// constructor throws.
		if (!offeredPsks.scngx)
		{
			throw new ArgumentException(fs.gh(52514));
		}
		this.offeredPsks = offeredPsks;
		this.isTruncated = isTruncated;
		isInitialized = true;
		hasOfferedPsks = true;
		hasSelectedIdentity = false;
	}

	internal rlsvx(bkqxi offeredPsks)
		: this(offeredPsks, isTruncated: false)
	{
	}

	/// <summary>
	/// This is the server form. It holds only the chosen index, so cqohi stays false and edcno
	/// writes the server layout.
	/// </summary>
	public rlsvx(ushort selectedIdentity)
	{
		this = default;
		this.selectedIdentity = selectedIdentity;
		isInitialized = true;
		hasSelectedIdentity = true;
		hasOfferedPsks = false;
	}

	/// <summary>
	/// Gets the list of PSK identities which the client is willing to use.
	/// </summary>
	public bkqxi oeqar => offeredPsks;

	/// <summary>
	/// Gets the index of a PSK identity chosen by the server, in the list of identities provided by the
	/// client.
	/// </summary>
	public ushort ncubz => selectedIdentity;

	/// <summary>
	/// Gets a value indicating whether this <see cref="rlsvx"/> is initialized and valid.
	/// </summary>
	public bool nwmun => isInitialized;

	public bool cqohi => hasOfferedPsks;

	public bool phlmr => hasSelectedIdentity;

	public bool gbzze => isTruncated;

	/// <summary>
	/// Gets the Func&lt;T, TResult&gt; delegate which converts a TLS extension into
	/// <see cref="rlsvx"/> instance.
	/// </summary>
	public static Func<uzjjj, rlsvx> toyak => parser;

	/// <summary>
	/// Calculates the encoded size of this <see cref="rlsvx"/> instance.
	/// </summary>
	/// <returns>The calculated size, in bytes.</returns>
	public int kwdbm()
	{
		// The size is a 4-byte header plus either the offered list or a 2-byte index. For example,
		// the server form gives 4 + 2 = 6.
		return 4 + (cqohi ? oeqar.dpkia() : 2);
	}

	/// <summary>
	/// Calculates the encoded size of the binders in this <see cref="rlsvx"/> instance.
	/// </summary>
	/// <returns>The calculated size, in bytes.</returns>
	public int qncpb()
	{
		// The server form carries no binders, so it reports 0.
		return cqohi ? oeqar.lvxhh() : 0;
	}

	/// <summary>
	/// Equality compares only the index and the offered list. The form flags and gbzze do not take
	/// part.
	/// </summary>
	public bool Equals(rlsvx other)
	{
		if (ncubz == other.ncubz)
		{
			return oeqar.Equals(other.oeqar);
		}
		return false;
	}

	public override bool Equals(object obj)
	{
		if (obj is rlsvx)
		{
			return Equals((rlsvx)obj);
		}
		return false;
	}

	public override int GetHashCode()
	{
		return oeqar.GetHashCode() * 397 ^ ncubz.GetHashCode();
	}

	/// <summary>
	/// Provides implicit conversion to <see cref="uzjjj"/>.
	/// </summary>
	/// <param name="presharedKeyExtension">The <see cref="rlsvx"/> instance.</param>
	/// <returns>The resulting <see cref="uzjjj"/> instance.</returns>
	public static implicit operator uzjjj(rlsvx presharedKeyExtension)
	{
		return presharedKeyExtension.edcno();
	}

	/// <summary>
	/// Provides a cast to <see cref="rlsvx"/>.
	/// </summary>
	/// <param name="extension">The <see cref="uzjjj"/> instance.</param>
	/// <returns>The resulting <see cref="rlsvx"/> instance.</returns>
	public static explicit operator rlsvx(uzjjj @extension)
	{
		return Parse(@extension);
	}

	/// <summary>
	/// Converts this <see cref="rlsvx"/> into <see cref="uzjjj"/>.
	/// </summary>
	/// <returns>The resulting extension.</returns>
	public uzjjj edcno()
	{
		if (!nwmun)
		{
			lgvhx.lbobt<rlsvx>();
		}
		// Which layout is written depends only on whether an offered list is present, not on the
		// handshake message.
		if (cqohi)
		{
			return ToClientExtension();
		}
		return ToServerExtension();
	}

	private static rlsvx Parse(uzjjj extension)
	{
		// Any other extension type is treated as a bad cast, not as malformed data.
		if (extension.tbazy != rofdf.fdxnj)
		{
			throw new InvalidCastException();
		}
		using (lyjiw reader = lobxe.rlqbm.gwgjq(extension.hapcz))
		{
			// The leading 16-bit length must be at least 2, which is the size of the server form's
			// index.
			if (reader.vkxow() < 2)
			{
				throw new cbhjk(fs.gh(58955));
			}
			// The message type on the extension, not the data, decides which form is read.
			if (extension.ojqxi == fopfb.bafil)
			{
				return ReadClientForm(reader);
			}
			return ReadServerForm(reader);
		}
	}

	private uzjjj ToServerExtension()
	{
		// The index is copied into a local because a delegate inside a struct cannot capture this.
		ushort identity = selectedIdentity;
		return new ghovv<rlsvx>(rofdf.fdxnj, this, delegate(glscb writer)
		{
			// This writes a data length of 2 followed by the index. The trailing 2 passed to ghovv
			// matches that length.
			writer.ketel(2);
			writer.ketel(identity);
		}, fopfb.ServerHello, 2);
	}

	private uzjjj ToClientExtension()
	{
		bkqxi psks = offeredPsks;
		// The list size is written as a 16-bit length prefix ahead of the list.
		ushort length = (ushort)psks.dpkia();
		return new ghovv<rlsvx>(rofdf.fdxnj, this, delegate(glscb writer)
		{
			writer.ketel(length);
			psks.cbajb(writer);
		}, fopfb.bafil, length);
	}

	private static rlsvx ReadServerForm(lyjiw reader)
	{
		ushort identity = reader.vkxow();
		// The extension is rejected unless ztsge.ekapr accepts the reader state after the index.
		if (!ztsge.ekapr(reader))
		{
			throw new cbhjk(fs.gh(58955));
		}
		return new rlsvx(identity);
	}

	private static rlsvx ReadClientForm(lyjiw reader)
	{
		bkqxi psks = bkqxi.czjgv(reader);
		if (!ztsge.ekapr(reader))
		{
			throw new cbhjk(fs.gh(58955));
		}
		return new rlsvx(psks);
	}

	[wbgkc]
	private static Func<uzjjj, rlsvx> parser = Parse;
}
