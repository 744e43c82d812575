using System;
using System.ComponentModel;
using Rebex.Security.Certificates;
using hkqkm = Rebex.Internal.ValidationOptions;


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

		internal zledm(bool p0, long p1, int p2)
		{
			valid = p0;
			status = p1;
			nativeErrorCode = p2;
		}

		public zledm(ValidationStatus p0) : this(p0 == 0, (long)p0, 0)
		{
		}

		internal void hhkgf(bool p0, long p1)
		{
			valid &= p0;
			status |= p1;
		}

		internal void wtfpg(vvfjp p0, string p1, hkqkm p2)
		{
			if ((p2 & hkqkm.IgnoreServerNameMismatch) != 0)
				return;

			if (MatchesHostName(p0, p1) == false)
				hhkgf(false, SubjectMismatchStatus);
		}

		private static bool MatchesHostName(vvfjp p0, string p1)
		{
			if (p1 == null)
				return true;

			var cn = p0.wkjrn();
			if (cn != null)
				if (MatchesName(cn, p1))
					return true;

			var names = p0.wjbuq();
			foreach (var name in names)
				if (MatchesName(name, p1))
					return true;
			return false;
		}

		private static bool MatchesName(string p0, string p1)
		{
			if (p0 == null)
				return false;

			// strip the '*'
			if (p0.StartsWith(bg.ck(27863), StringComparison.OrdinalIgnoreCase))
			{
				if (p0.Length < 3)
					return false;

				var z = p0.Substring(1);

				if (p1.EndsWith(z, StringComparison.OrdinalIgnoreCase)
					&& p1.IndexOf('.', 0, p1.Length - z.Length) < 0)
					return true;

				p0 = z.Substring(1);
			}

			// compare lengths and match characters
			if (string.Compare(p0, p1, StringComparison.OrdinalIgnoreCase) == 0)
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
		public static IntPtr wuckd(this System.Security.Cryptography.X509Certificates.X509Certificate p0)
		{
			return p0.Handle;
		}

		public static byte[] hentj(this System.Security.Cryptography.X509Certificates.X509Certificate2 p0)
		{
			return p0.SubjectName.RawData;
		}
		#endif

		#endregion

		static bool HasKeyAlgorithm(vvfjp p0, KeyAlgorithm p1)
		{
			return p0.voalp == p1 || p0.ybrzg() == p1;
		}

		internal static bool? fhprk(System.Security.Cryptography.X509Certificates.X509Chain p0, vvfjp p1)
		{
			try
			{
				try
				{
					return p0.Build(p1.gxlnb());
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

					return p0.Build(p1.gxlnb());
				}
			}
			catch (Exception ex)
			{
				if (xrpcj.zzkvt)
				{
					if ((HasKeyAlgorithm(p1, KeyAlgorithm.ECDsa) || HasKeyAlgorithm(p1, KeyAlgorithm.ED25519))
						&& (ex is NotSupportedException || ex.Message.Contains(bg.ck(27802), StringComparison.Ordinal) || ex is ArgumentException))
						return null;
				}
				else if (xrpcj.eypsd)
				{
					if (HasKeyAlgorithm(p1, KeyAlgorithm.ECDsa) || HasKeyAlgorithm(p1, KeyAlgorithm.ED25519))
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
				else if (xrpcj.ozbut && xrpcj.ngwcg && p1.voalp == KeyAlgorithm.DSA)
				{
					return null;
				}

				throw;
			}
		}

		internal static bool iyajr(System.Security.Cryptography.CryptographicException p0, out Exception p1)
		{
			if (p0.InnerException is PlatformNotSupportedException ex && xrpcj.tfnqe && !xrpcj.cqzbk && ex.Message != null
				&& (ex.Message.Contains(bg.ck(27866), StringComparison.Ordinal) || ex.Message.EndsWith(bg.ck(27868), StringComparison.Ordinal)))
			{
				p1 = new System.Security.Cryptography.CryptographicException(bg.ck(27846), p0.InnerException);
				return true;
			}
			p1 = null;
			return false;
		}
	}
}
