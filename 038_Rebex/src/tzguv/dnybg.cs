using System;
using Rebex.Security.Cryptography;

namespace tzguv
{
	/// <summary>
	/// Represents message digest value.
	/// </summary>
	public class dnybg : xlbgj
	{
		/// <summary>
		/// This digest's hash algorithm.
		/// </summary>
		private qnbce hashAlgorithm;

		/// <summary>
		/// This digest's hash value.
		/// </summary>
		private bzbqi hashValue;

		/// <summary>
		/// Gets digest's hash algorithm.
		/// </summary>
		/// <returns>A hash algorithm.</returns>
		public qnbce wxfdr
		{
			get
			{
				return hashAlgorithm;
			}
		}

		/// <summary>
		/// Gets wrapped hash algorithm.
		/// </summary>
		/// <returns>A hash algorithm</returns>
		public Rebex.Security.Cryptography.HashingAlgorithmId vyuyg
		{
			get
			{
				return hashAlgorithm.httdf(true);
			}
		}

		/// <summary>
		/// Gets raw digest.
		/// </summary>
		internal byte[] kcios
		{
			// Unlike fbglu, this adds no clone, so callers must not modify the array.
			get
			{
				return hashValue.egvkl;
			}
		}

		/// <summary>
		/// Gets this digest's hash value.
		/// </summary>
		/// <returns>A hash value.</returns>
		public byte[] fbglu()
		{
			// Cloned on every call so public callers always get their own array.
			return (byte[])hashValue.egvkl.Clone();
		}

		internal dnybg()
		{
			hashAlgorithm = new qnbce();
			hashValue = new bzbqi();
		}

		internal dnybg(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, byte[] hash)
		{
			// Null is rejected before the algorithm lookup.
			if (hash == null)
			{
				throw new ArgumentNullException("hash");
			}
			hashAlgorithm = qnbce.ibegj(algorithm, false);
			// ibegj yields null for algorithms it cannot map, which is reported as unsupported.
			if (hashAlgorithm == null)
			{
				throw xhpqs.uigoj("algorithm", algorithm, "Unsupported hash algorithm.");
			}
			hashValue = new bzbqi(hash, true);
		}

		void xlbgj.nilog(xkjxt kind, bool flag, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, kind, flag);
		}

		xlbgj xlbgj.ecuha(xkjxt kind, bool flag, int tag)
		{
			// Both fields exist from construction, so decoding fills them in place: tag 0 is the
			// algorithm, tag 1 the hash value, and any other tag yields null.
			switch (tag)
			{
			case 0:
				return hashAlgorithm;
			case 1:
				return hashValue;
			default:
				return null;
			}
		}

		void xlbgj.bgiyw(byte[] data, int offset, int count)
		{
		}

		void xlbgj.hkgcg()
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// The algorithm must be written before the value, matching the tag order in ecuha.
			xlbgj[] components = new xlbgj[2]
			{
				hashAlgorithm,
				hashValue
			};
			writer.bybgd(components);
		}
	}
}
