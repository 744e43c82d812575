using System;
using System.ComponentModel;
using Rebex.Security.Certificates;
using ValidationOptions = Rebex.Internal.ValidationOptions;


namespace przdo
{
	/// <summary>
	/// Represents result of an X.509 certificate chain validation.
	/// </summary>
	public class zledm
	{
		private const long SubjectMismatchStatus = 0x2000000000L;

		private long status;
		private bool valid;
		private int nativeErrorCode;

		public ValidationStatus dbeca => (ValidationStatus)status;

		public bool ybbbl => valid;

		[Obsolete("ErrorCode property has been deprecated and will be removed. Use NativeErrorCode instead.", true)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int lmwzd => 0;

		public int wuwxl => nativeErrorCode;

		internal zledm(bool isValid, long statusFlags, int errorCode)
		{
			valid = isValid;
			status = statusFlags;
			nativeErrorCode = errorCode;
		}

		public zledm(ValidationStatus p0) : this(p0 == 0, (long)p0, 0)
		{
		}

		internal void hhkgf(bool isValid, long statusFlags)
		{
			valid &= isValid;
			status |= statusFlags;
		}

		internal void wtfpg(vvfjp certificate, string serverName, ValidationOptions options)
		{
			if ((options & ValidationOptions.IgnoreServerNameMismatch) != 0)
				return;

			if (MatchesHostName(certificate, serverName) == false)
				hhkgf(false, SubjectMismatchStatus);
		}

		private static bool MatchesHostName(vvfjp certificate, string serverName)
		{
			if (serverName == null)
				return true;

			var cn = certificate.wkjrn();
			if (cn != null)
				if (MatchesName(cn, serverName))
					return true;

			var names = certificate.wjbuq();
			foreach (var name in names)
				if (MatchesName(name, serverName))
					return true;
			return false;
		}

		private static bool MatchesName(string pattern, string serverName)
		{
			if (pattern == null)
				return false;

			// strip the '*'
			if (pattern.StartsWith(bg.ck(27863), StringComparison.OrdinalIgnoreCase))
			{
				if (pattern.Length < 3)
					return false;

				var z = pattern.Substring(1);

				if (serverName.EndsWith(z, StringComparison.OrdinalIgnoreCase)
					&& serverName.IndexOf('.', 0, serverName.Length - z.Length) < 0)
					return true;

				pattern = z.Substring(1);
			}

			// compare lengths and match characters
			if (string.Compare(pattern, serverName, StringComparison.OrdinalIgnoreCase) == 0)
				return true;
			return false;
		}
	}

	internal static class niaat
	{
		private const int HResultBadAlgorithm = -2146893816;
		private const int HResultSystem = -2146233087;

		#region .NET compatibility extensions

		#if NETCOREAPP
		public static IntPtr wuckd(this System.Security.Cryptography.X509Certificates.X509Certificate certificate)
		{
			return certificate.Handle;
		}

		public static byte[] hentj(this System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
		{
			return certificate.SubjectName.RawData;
		}
		#endif

		#endregion

		static bool HasKeyAlgorithm(vvfjp certificate, KeyAlgorithm algorithm)
		{
			return certificate.voalp == algorithm || certificate.ybrzg() == algorithm;
		}

		internal static bool? fhprk(System.Security.Cryptography.X509Certificates.X509Chain chain, vvfjp certificate)
		{
			try
			{
				try
				{
					return chain.Build(certificate.gxlnb());
				}
				catch (NullReferenceException)
				{
					if (xrpcj.zzkvt == false)
						throw;

					// open CA to force chain builder to download root certificate from CRL or AIA caIssuers; see: https://github.com/dotnet/runtime/issues/89786
					var store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.CertificateAuthority, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
					try
					{
						// Specifies that you can read and modify the certificate store.
						store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite);
					}
					finally
					{
						store.Close();
					}

					return chain.Build(certificate.gxlnb());
				}
			}
			catch (Exception ex)
			{
				if (xrpcj.zzkvt)
				{
					if ((HasKeyAlgorithm(certificate, KeyAlgorithm.ECDsa) || HasKeyAlgorithm(certificate, KeyAlgorithm.ED25519))
						&& (ex is NotSupportedException || ex.Message.Contains(bg.ck(27802), StringComparison.Ordinal) || ex is ArgumentException))
						return null;
				}
				else if (xrpcj.eypsd)
				{
					if (HasKeyAlgorithm(certificate, KeyAlgorithm.ECDsa) || HasKeyAlgorithm(certificate, KeyAlgorithm.ED25519))
					{
						var code = ex.HResult;
						if (code == HResultBadAlgorithm || code == HResultSystem)
							return null;
					}
				}
				else if (xrpcj.hiwag())
				{
					if (ex is System.Security.Cryptography.CryptographicException)
						return null;
				}
				else if (xrpcj.ozbut && xrpcj.ngwcg && certificate.voalp == KeyAlgorithm.DSA)
				{
					return null;
				}

				throw;
			}
		}

		internal static bool iyajr(System.Security.Cryptography.CryptographicException exception, out Exception replacement)
		{
			if (exception.InnerException is PlatformNotSupportedException ex && xrpcj.tfnqe && !xrpcj.cqzbk && ex.Message != null
				&& (ex.Message.Contains(bg.ck(27866), StringComparison.Ordinal) || ex.Message.EndsWith(bg.ck(27868), StringComparison.Ordinal)))
			{
				replacement = new System.Security.Cryptography.CryptographicException(bg.ck(27846), exception.InnerException);
				return true;
			}
			replacement = null;
			return false;
		}
	}
}
