using System;
using Rebex.Security.Cryptography;

namespace tzguv
{
	/// <summary>
	/// Controls cryptographic policy.
	/// </summary>
	public class rngre
	{
		/// <summary>
		/// Flags.
		/// </summary>
		private uvilx flags;

		private bool isEnabled;

		private fokqi signer;

		/// <summary>
		/// <b>Hashing algorithm ID</b>.
		/// </summary>
		private Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

		internal uvilx fzvuj
		{
			get
			{
				return flags;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the corresponding policy flag is set.
		/// Setting <c>false</c> clears all flags.
		/// </summary>
		public bool xzhfi
		{
			get
			{
				return (flags & uvilx.wmbzb) == uvilx.wmbzb;
			}
			// Setting true adds only wmbzb, but setting false clears every flag, not just wmbzb.
			set
			{
				if (value)
				{
					flags |= uvilx.wmbzb;
				}
				else
				{
					flags = 0;
				}
			}
		}

		public bool qxvmb
		{
			get
			{
				return isEnabled;
			}
			set
			{
				isEnabled = value;
			}
		}

		public fokqi krlee
		{
			get
			{
				return signer;
			}
			set
			{
				signer = value;
			}
		}

		public Rebex.Security.Cryptography.HashingAlgorithmId vjwrw
		{
			get
			{
				return hashAlgorithm;
			}
			set
			{
				hashAlgorithm = value;
			}
		}

		/// <summary>
		/// SHA256 is the default hash. A null certificate leaves the signer null and skips
		/// fokqi.wemkl.
		/// </summary>
		public rngre(nlvws certificate = null, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256)
		{
			krlee = ((certificate == null) ? null : fokqi.wemkl(certificate));
			vjwrw = hashAlgorithm;
		}

		public rngre(fokqi signer, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256)
		{
			// signer may be null; the value is stored as given.
			krlee = signer;
			vjwrw = hashAlgorithm;
		}
	}
}
