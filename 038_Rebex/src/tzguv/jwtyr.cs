/*
 * Creates certificates or certificate collections from bytes using the X509Certificate2 APIs,
 * passing every failure through WrapLoadException. When that returns a wrapper it is thrown;
 * otherwise the bare throw rethrows the original exception with its stack trace kept.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace tzguv;

internal static class jwtyr
{
	public static X509Certificate2 fsqaq(byte[] data)
	{
		try
		{
			return new X509Certificate2(data);
		}
		catch (Exception ex)
		{
			Exception ex2 = WrapLoadException(ex);
			if (ex2 != null)
			{
				throw ex2;
			}
			throw;
		}
	}

	public static X509Certificate2 scpqg(byte[] data, string password, X509KeyStorageFlags flags)
	{
		try
		{
			return new X509Certificate2(data, password, flags);
		}
		catch (Exception ex)
		{
			Exception ex2 = WrapLoadException(ex);
			if (ex2 != null)
			{
				throw ex2;
			}
			throw;
		}
	}

	public static X509Certificate2Collection viare(byte[] data, string password, X509KeyStorageFlags flags)
	{
		try
		{
			X509Certificate2Collection x509Certificate2Collection = new X509Certificate2Collection();
			x509Certificate2Collection.Import(data, password, flags);
			return x509Certificate2Collection;
		}
		catch (Exception ex)
		{
			Exception ex2 = WrapLoadException(ex);
			if (ex2 != null)
			{
				throw ex2;
			}
			throw;
		}
	}

	/// <summary>
	/// Only an exception whose exact type is CryptographicException can come back as null. A
	/// subclass, any other exception type, or a null argument takes the else branch. For example,
	/// an ArgumentException becomes a CryptographicException with the message "Unable to load
	/// certificate." and the ArgumentException as its inner exception.
	/// </summary>
	private static Exception WrapLoadException(Exception error)
	{
		Exception ex = null;
		if (error != null && error.GetType() == typeof(System.Security.Cryptography.CryptographicException))
		{
			// When ucicw.dwhav is set, runtime major version 10 or later with a
			// PlatformNotSupportedException inner exception wraps that inner exception; major
			// version 5 or later without ucicw.iqzfg wraps the error itself when its message
			// contains either marker text. Every other case gives null, so the caller rethrows.
			if (ucicw.dwhav)
			{
				int major = Environment.Version.Major;
				if (major >= 10 && error.InnerException is PlatformNotSupportedException)
				{
					ex = error.InnerException;
				}
				else if (major >= 5 && !ucicw.iqzfg && (error.Message.Contains("Cryptography_UnknownAlgorithmIdentifier", StringComparison.Ordinal) || error.Message.Contains("'2.16.840.1.101.3.4.3.", StringComparison.Ordinal)))
				{
					ex = error;
				}
			}
		}
		else
		{
			ex = error;
		}
		if (ex == null)
		{
			return null;
		}
		return new System.Security.Cryptography.CryptographicException("Unable to load certificate.", ex);
	}
}
