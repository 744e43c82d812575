using System;
using System.Text;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;
using uoyic = Rebex.Security.KeyDerivationAlgorithm;
using hnxfo = Rebex.EncodingTools;
using rzwlg = Rebex.Security.Cryptography.CryptoHelper;
using izjto = CryptoCore.Pbkdf2Helper;

namespace tvxml
{
	class PasswordKeyDeriver
	{
		internal const int SaltLength = 40;
		private byte[] salt;
		private byte[] password;
		private uoyic derivingType;
		private int iterationCount;
		private HashingAlgorithmId hashAlgorithm;
		
		public PasswordKeyDeriver(string password, uoyic derivingType) : this(hnxfo.UTF8.GetBytes(password), derivingType)
		{
		}
		
		public PasswordKeyDeriver(byte[] password, uoyic derivingType)
		{
			this.Password = password;
			this.DerivingType = derivingType;
			this.IterationCount = 1000;
			this.HashAlgorithm = HashingAlgorithmId.SHA1;
		}

		internal void ResetSalt()
		{
			this.salt = null;
		}

		public byte[] Salt
		{
			get
			{
				if (this.salt == null)
				{
					this.salt = rzwlg.GetRandomBytes(40);
				}
				return this.salt;
			}
			set
			{
				this.salt = value;
			}
		}
		
		public byte[] Password
		{
			get
			{
				return this.password;
			}
			private set
			{
				this.password = value;
			}
		}

		public uoyic DerivingType
		{
			get
			{
				return this.derivingType;
			}
			private set
			{
				this.derivingType = value;
			}
		}
		
		public int IterationCount
		{
			get
			{
				return this.iterationCount;
			}
			set
			{
				this.iterationCount = value;
			}
		}
		
		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return this.hashAlgorithm;
			}
			set
			{
				this.hashAlgorithm = value;
			}
		}
		
		public byte[] DeriveKey(int length)
		{
			if (this.DerivingType == uoyic.Rfc2898)
			{
				return izjto.DeriveBytes(this.Password, this.Salt, this.IterationCount, this.HashAlgorithm, length);
			}
			throw new ArgumentException("Algorithm for deriving key is not supported", "algorithm");
		}

	}
}
