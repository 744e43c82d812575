/*
 * Bundles an algorithm handle with a transform mode, a key, a key size and an optional IV for
 * asymmetric use, and checks them once in the constructor.
 */
using System;
using System.Security.Cryptography;
using static oflwg.coxuk;

namespace oflwg
{
	/// <summary> Class that encapsulates algorithm handle
	/// retrieved by BCryptOpenAlgorithmProvider
	/// (for asymmetric encryption)
	/// </summary>
	internal class AsymmetricAlgorithmInfo
	{
		public lwnkd AlgorithmHandle  { get; private set; }

		public rqiyb TransformMode { get; private set; }

		public byte[] Key { get; private set; }

		public int KeySize { get; private set; }

		/// <summary>
		/// IVSize is the only property that can be changed after construction.
		/// </summary>
		public int? IVSize { get; set; }

		public byte[] IV { get; private set; }

		public AsymmetricAlgorithmInfo(
			lwnkd algorithmHandle,
			rqiyb transformMode,
			byte[] key,
			int keySize,
			byte[] iv,
			Int32? ivSize
			)
		{
			// Only the two rqiyb values kreag and iakrr are accepted, and this check runs before
			// the null checks.
			if (transformMode != rqiyb.kreag && transformMode != rqiyb.iakrr)
				throw new ArgumentException("transformMode");

			if (algorithmHandle == null)
				throw new ArgumentNullException(nameof(algorithmHandle));

			if (key == null)
				throw new ArgumentNullException(nameof(key));

			if (keySize <= 0)
				throw new ArgumentOutOfRangeException(nameof(keySize));

			AlgorithmHandle = algorithmHandle;
			TransformMode = transformMode;
			Key = mmhdc.zjvek(key);
			KeySize = keySize;
			IVSize = ivSize;
			// A null IV stays null, and a given IV is stored through mmhdc.zjvek just as the key
			// is.
			IV = (iv == null) ? null : mmhdc.zjvek(iv);
		}
	}
}
