namespace mytju;
using System;

/// <summary>
/// Represents a TLS extension containing a list of signature schemes.
/// </summary>
internal struct axntl : IEquatable<axntl>
{
	public const int jsmoj = 2;

	// Maximum supported length of Signature Scheme List array.
	public const int lgnuk = 65534;

	[wbgkc]
	private bool isInitialized;

	[wbgkc]
	private rofdf extensionType;

	[wbgkc]
	private txedd<zvngl> schemes;

	/// <summary>
	/// Gets the signature schemes.
	/// </summary>
	/// <value>The signature schemes.</value>
	public txedd<zvngl> lqabt => schemes;

	/// <summary>
	/// Gets a value indicating whether this <see cref="axntl"/> is initialized.
	/// </summary>
	/// <value><c>true</c> if initialized; otherwise, <c>false</c>.</value>
	public bool exaef => isInitialized;

	/// <summary>
	/// Gets the type of extension.
	/// </summary>
	public rofdf yapev => extensionType;

	/// <summary>
	/// Gets the Func&lt;T, TResult&gt; delegate which converts a TLS extension into <see cref="axntl"/> instance.
	/// </summary>
	public static Func<uzjjj, axntl> vdkco => parser;

	/// <summary>
	/// Initializes a new instance of the <see cref="axntl"/> struct.
	/// </summary>
	/// <param name="extensionType">Extension type</param>
	public axntl(rofdf extensionType, txedd<zvngl> supportedSignatureAlgorithms)
	{
		this = default(axntl);
		// Only these two extension types may carry a scheme list.
		if (extensionType != rofdf.SignatureAlgorithms && extensionType != rofdf.oihby)
		{
			throw new ArgumentException(fs.gh(52679));
		}
		if (supportedSignatureAlgorithms.vbrqz)
		{
			throw new ArgumentNullException(fs.gh(52725));
		}
		this.extensionType = extensionType;
		schemes = supportedSignatureAlgorithms;
		isInitialized = true;
	}

	/// <summary>
	/// Provides implicit conversion to <see cref="uzjjj"/>.
	/// </summary>
	/// <param name="signatureSchemeListExtension">The <see cref="uzjjj"/> instance.</param>
	/// <returns>The resulting conversion.</returns>
	public static implicit operator uzjjj(axntl signatureSchemeListExtension)
	{
		return signatureSchemeListExtension.zpsau();
	}

	/// <summary>
	/// Provides a cast to <see cref="axntl"/>.
	/// </summary>
	/// <param name="extension">The <see cref="uzjjj"/> instance.</param>
	/// <returns>The resulting <see cref="axntl"/> instance.</returns>
	public static explicit operator axntl(uzjjj @extension)
	{
		return Parse(@extension);
	}

	private static axntl Parse(uzjjj extension)
	{
		if (extension.tbazy != rofdf.SignatureAlgorithms && extension.tbazy != rofdf.oihby)
		{
			throw new InvalidCastException();
		}
		txedd<byte> hapcz = extension.hapcz;
		zvngl[] y;
		using (lyjiw reader = lobxe.rlqbm.gwgjq(hapcz))
		{
			// The outer length must cover a 2-byte list length plus at least one 2-byte scheme.
			if (reader.vkxow() < 4)
			{
				throw new cbhjk(fs.gh(58955));
			}
			ushort length = reader.vkxow();
			// The list length must be even and within 2..65534, because each scheme takes 2 bytes.
			if ((length < 2 || length > lgnuk) || IsOdd(length))
			{
				throw new cbhjk(fs.gh(58955));
			}
			// The number of schemes is half the byte length. For example, a length of 6 reads 3
			// schemes.
			y = ztsge.hknop(reader, schemeReader, length / 2);
			if (!ztsge.ekapr(reader))
			{
				throw new cbhjk(fs.gh(58955));
			}
		}
		// The source extension's type is kept, so the value re-encodes under the same type.
		return new axntl(extension.tbazy, (txedd<zvngl>)y);
	}

	public uzjjj zpsau()
	{
		if (!exaef)
		{
			lgvhx.lbobt<axntl>();
		}
		txedd<zvngl> items = lqabt;
		// For example, 3 schemes give a list length of 6 and an extension length of 8, because the
		// list length prefix adds 2.
		ushort ttwwe = (ushort)(items.qkqxh * 2);
		ushort jbizq = (ushort)(ttwwe + 2);
		return new ghovv<axntl>(yapev, this, delegate(glscb writer)
		{
			writer.ketel(jbizq);
			writer.ketel(ttwwe);
			items.xpnpv(delegate(zvngl scheme)
			{
				writer.ketel((ushort)scheme);
			});
		}, jbizq);
	}

	/// <summary>
	/// Indicates whether the current object is equal to another object of the same type.
	/// </summary>
	/// <param name="other">An object to compare with this object.</param>
	/// <returns>
	/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
	/// </returns>
	public bool Equals(axntl other)
	{
		// Equality ignores yapev, so the same list under either extension type compares equal.
		return lqabt.Equals(other.lqabt);
	}

	/// <summary>
	/// Determines whether the specified System.Object is equal to the current System.Object.
	/// </summary>
	/// <param name="obj">The object to compare with the current object.</param>
	/// <returns>
	/// true if the specified object  is equal to the current object; otherwise, false.
	/// </returns>
	public override bool Equals(object obj)
	{
		if (obj is axntl)
		{
			return Equals((axntl)obj);
		}
		return false;
	}

	/// <summary>
	/// Serves as a hash function for a particular type. 
	/// </summary>
	/// <returns>
	/// A hash code for the current object.
	/// </returns>
	public override int GetHashCode()
	{
		return lqabt.GetHashCode();
	}

	private static bool IsOdd(ushort value)
	{
		return value % 2 != 0;
	}

	private static zvngl ReadScheme(lyjiw reader)
	{
		// Each scheme is read as a raw 16-bit value, and values are not checked against known
		// schemes.
		return (zvngl)reader.vkxow();
	}

	[wbgkc]
	private static Func<uzjjj, axntl> parser = (uzjjj extension) => Parse(extension);

	[wbgkc]
	private static Func<lyjiw, zvngl> schemeReader = (lyjiw reader) => ReadScheme(reader);
}
