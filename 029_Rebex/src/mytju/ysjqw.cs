namespace mytju;
using System;

/// <summary>
/// Represents TLS Server Name.
/// </summary>
internal struct ysjqw : IEquatable<ysjqw>
{
	private bool isInitialized;

	private string name;

	[wbgkc]
	private ueczc nameType;

	/// <summary>
	/// Gets a value indicating whether this <see cref="ysjqw"/> is initialized.
	/// </summary>
	/// <value><c>true</c> if initialized; otherwise, <c>false</c>.</value>
	public bool cxuey
	{
		readonly get
		{
			return isInitialized;
		}
		private set
		{
			isInitialized = value;
		}
	}

	/// <summary>
	/// Gets the server name.
	/// </summary>
	/// <value>The server name.</value>
	public string lwqim
	{
		readonly get
		{
			return name;
		}
		private set
		{
			name = value;
		}
	}

	/// <summary>
	/// Gets the length of the server name.
	/// </summary>
	/// <value>The length of the server name.</value>
	public int bpyut => lwqim.Length;

	/// <summary>
	/// Gets the type of the server name.
	/// </summary>
	/// <value>The type of the server name.</value>
	public ueczc zdpva => nameType;

	/// <summary>
	/// Initializes a new instance of the <see cref="ysjqw"/> structure.
	/// </summary>
	/// <param name="serverName">Server name.</param>
	/// <param name="type">Type fo the server name.</param>
	public ysjqw(string serverName, ueczc type)
	{
		this = default(ysjqw);
		// A null or empty name throws, so an initialized instance always has text.
		if (string.IsNullOrEmpty(serverName))
		{
			throw new ArgumentException(fs.gh(57925));
		}
		nameType = type;
		// Only this constructor sets the name and the flag, which keeps cxuey and lwqim
		// consistent.
		lwqim = serverName;
		cxuey = true;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ysjqw"/> structure.
	/// </summary>
	/// <param name="serverName">Server name.</param>
	public ysjqw(string serverName)
		: this(serverName, ueczc.HostName)
	{
	}

	/// <summary>
	/// Provides implicit conversion to string.
	/// </summary>
	/// <param name="serverName">Server name.</param>
	/// <returns>A <see cref="string"/> that represents the current <see cref="ysjqw"/>.</returns>
	public static implicit operator string(ysjqw serverName)
	{
		// An uninitialized default instance cannot convert to string and throws instead.
		if (!serverName.cxuey)
		{
			throw new ArgumentException(fs.gh(14593));
		}
		return serverName.lwqim;
	}

	/// <summary>
	/// Provides implicit conversion to <see cref="ysjqw"/>.
	/// </summary>
	/// <param name="serverName">Server name.</param>
	/// <returns>A <see cref="ysjqw"/> that represents the current <see cref="string"/>.</returns>
	public static implicit operator ysjqw(string serverName)
	{
		// A null or empty string throws here through the constructor, and the name type defaults
		// to HostName.
		return new ysjqw(serverName);
	}

	/// <summary>
	/// Determines whether the specified <see cref="ysjqw"/> is equal to the current <see cref="ysjqw"/>.
	/// </summary>
	/// <param name="other">The <see cref="ysjqw"/> to compare with
	/// the current <see cref="ysjqw"/>.</param>
	/// <returns><c>true</c> if the specified <see cref="ysjqw"/> is equal to the current
	/// <see cref="ysjqw"/>; otherwise, <c>false</c>.</returns>
	public bool Equals(ysjqw other)
	{
		// Equality compares only the initialized flag and the name, using ordinal comparison.
		// zdpva is ignored.
		if (cxuey == other.cxuey)
		{
			return string.Equals(lwqim, other.lwqim);
		}
		return false;
	}

	/// <summary>
	/// Determines whether the specified <see cref="object"/> is equal to the current
	/// <see cref="object"/>.
	/// </summary>
	/// <param name="obj">The <see cref="object"/> to compare with the current
	/// <see cref="object"/>.</param>
	/// <returns><c>true</c> if the specified <see cref="object"/> is equal to the
	/// current <see cref="object"/>; otherwise, <c>false</c>.</returns>
	public override bool Equals(object obj)
	{
		if (obj is ysjqw)
		{
			return Equals((ysjqw)obj);
		}
		return false;
	}

	/// <summary>
	/// Serves as a hash function for a <see cref="ysjqw"/> object.
	/// </summary>
	/// <returns>A hash code for this instance that is suitable for use in hashing algorithms
	///     and data structures such as a hash table.</returns>
	public override int GetHashCode()
	{
		// The hash uses the same two fields as Equals, and a null name hashes as 0.
		return cxuey.GetHashCode() * 397 ^ ((lwqim != null) ? lwqim.GetHashCode() : 0);
	}

	/// <summary>
	/// Returns a <see cref="string"/> that represents the current <see cref="ysjqw"/>.
	/// </summary>
	/// <returns>A <see cref="string"/> that represents the current
	/// <see cref="ysjqw"/>.</returns>
	public override string ToString()
	{
		// This returns null for a default, uninitialized instance.
		return lwqim;
	}
}
