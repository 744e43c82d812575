/*
 * Names one of three ML-KEM parameter sets and maps it to its OID, from which the ciphertext size
 * is looked up in MLKemNative and the encapsulation key size in MLKemFactory. Instances compare
 * equal by name only.
 */
using System;

namespace tzguv
{
	// https://csrc.nist.gov/pubs/fips/203/final
	internal class MLKemLevel : IEquatable<MLKemLevel>
	{
		public static readonly MLKemLevel MLKem512 = new MLKemLevel("MLKem512");
		public static readonly MLKemLevel MLKem768 = new MLKemLevel("MLKem768");
		public static readonly MLKemLevel MLKem1024 = new MLKemLevel("MLKem1024");

		/// <summary>
		/// Any name other than the three static names throws ArgumentException from GetOid, so
		/// every instance has one of the three OIDs.
		/// </summary>
		public MLKemLevel(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			Name = name;
			Oid = GetOid(name);
		}

		public string Name
		{
			get;
			private set;
		}

		public string Oid
		{
			get;
			private set;
		}

		/// <summary>
		/// For example MLKem768 maps to 2.16.840.1.101.3.4.4.2, giving 1088 here and 1184 from
		/// EncapsulationKeySize.
		/// </summary>
		public int CiphertextSize
		{
			get
			{
				return MLKemNative.GetCiphertextSize(Oid);
			}
		}

		public int EncapsulationKeySize
		{
			get
			{
				return MLKemFactory.GetEncapsulationKeySize(Oid);
			}
		}

		private string GetOid(string name)
		{
			string oid;

			switch (name)
			{
				case "MLKem512":
					oid = "2.16.840.1.101.3.4.4.1";
					break;
				case "MLKem768":
					oid = "2.16.840.1.101.3.4.4.2";
					break;
				case "MLKem1024":
					oid = "2.16.840.1.101.3.4.4.3";
					break;
				default:
					throw new ArgumentException(ilden.mviln("Unknown ML-KEM algorithm name: {0}", name), "name");
			}
			return oid;
		}

		public override string ToString()
		{
			return Name;
		}

		public bool Equals(MLKemLevel other)
		{
			if (other == null)
			{
				return false;
			}
			if ((object)this == (object)other)
			{
				return true;
			}
			return Name == other.Name;
		}

		/// <summary>
		/// Requires the exact same runtime type, so a subclass instance never equals a base
		/// instance even with the same name.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == obj)
			{
				return true;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((MLKemLevel)obj);
		}

		/// <summary>
		/// Uses Name alone, matching both Equals overloads.
		/// </summary>
		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}
	}
}
