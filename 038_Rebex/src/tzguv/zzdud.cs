using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;

namespace tzguv
{
	/// <summary>
	/// This class encapsulates the result of a cryptographic operation.
	/// </summary>
	public class zzdud
	{
		/// <summary>
		/// The status of the cryptographic operation.
		/// </summary>
		private SignatureValidationStatus signatureStatus;

		/// <summary>
		/// The status of the certificate validation.
		/// </summary>
		private ValidationStatus certificateStatus;

		public SignatureValidationStatus plxac
		{
			get
			{
				return signatureStatus;
			}
		}

		public ValidationStatus oolnd
		{
			get
			{
				return certificateStatus;
			}
		}

		/// <summary>
		/// True only while no signature flag is set. Certificate problems clear it only through
		/// uvmvw or ymacs.
		/// </summary>
		public bool jyfmp
		{
			get
			{
				return signatureStatus == 0;
			}
		}

		/// <summary>
		/// Flags only accumulate; nothing here ever clears them.
		/// </summary>
		internal void eyaae(SignatureValidationStatus status)
		{
			signatureStatus |= status;
		}

		internal void uvmvw(ValidationStatus status)
		{
			certificateStatus |= status;
			// Any nonzero certificate status also sets CertificateNotValid on the signature.
			if (status != 0)
			{
				signatureStatus |= SignatureValidationStatus.CertificateNotValid;
			}
		}

		internal void hocwa(zzdud other)
		{
			signatureStatus |= other.signatureStatus;
			certificateStatus |= other.certificateStatus;
		}

		internal void ymacs(ValidationResult result)
		{
			certificateStatus |= result.Status;
			// Here result.Valid decides, not whether result.Status is nonzero.
			if (!result.Valid)
			{
				signatureStatus |= SignatureValidationStatus.CertificateNotValid;
			}
		}

		internal zzdud(SignatureValidationStatus status = 0)
		{
			signatureStatus = status;
		}
	}
}
