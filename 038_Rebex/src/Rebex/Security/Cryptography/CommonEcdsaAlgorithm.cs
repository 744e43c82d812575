/*
 * Converts ECC keys between native blob bytes and PrivateKeyParameters or PublicKeyParameters for
 * one curve, fixed by the EccName and JwkEccKeySize given to the constructor. Each method checks
 * whether the curve descriptor's family equals ScalarBlobCurveFamily and picks the matching
 * BlobSerializer routine, so import and export of the same curve take the same branch. Blob magic
 * values come from the curve's BlobCurveId, and export sizes come from keySize.Size.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Converts ECC keys from and to native key structure bytes.
	/// </summary>
	internal class CommonEcdsaAlgorithm : CommonAsymmetricKeyAlgorithmBase, IPrivateKeyExporterNative, IPublicKeyExporter
	{
		/// <summary>
		/// Family name that selects the blob layout carrying a separate private scalar; all four
		/// conversion methods compare the curve descriptor against it.
		/// </summary>
		private const string ScalarBlobCurveFamily = "ScalarBlobCurveFamily";

		private readonly EccName complexName;
		private readonly JwkEccKeySize keySize;

		public CommonEcdsaAlgorithm(EccName complexName, JwkEccKeySize keySize)
		{
			if (complexName == null)
				throw new ArgumentNullException("complexName");
			if (keySize == null)
				throw new ArgumentNullException("keySize");
			this.keySize = keySize;
			this.complexName = complexName;
		}

		public PrivateKeyParameters ImportKeyParameters(byte[] leKeyParameters)
		{
			if (leKeyParameters == null)
				throw new ArgumentNullException("leKeyParameters");

			AsymmetricKeyAlgorithmId algId = complexName.AlgorithmName;
			// Only ECDsa and ECDH keys are accepted for private import; any other algorithm id
			// throws before the blob is parsed.
			switch (algId)
			{
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.ECDH:
					break;
				default:
					throw new CryptographicException("Specified ECC key is not suitable for this operation.");
			}
			EccCurve curveData = EccCurveFactory.CreateCurveByName(complexName.Curve);

			if (curveData.Descriptor.Family == ScalarBlobCurveFamily)
			{
				byte[] bexPoint, bexPrivateScalar;
				BlobSerializer.TryOpenBlobStructure(leKeyParameters, out bexPoint, out bexPrivateScalar);
				return new PrivateKeyParameters(curveData, bexPoint, bexPrivateScalar, algId);
			}

			// For other curves only the public part of the blob is read; it gets the curve's
			// point-encoding byte prepended, and the private scalar is passed as null.
			byte[] publicPart = BlobSerializer.OpenBlobStructure(leKeyParameters);

			publicPart = EccPointEncoder.PrependEncodingByte(publicPart, complexName.Curve);
			return new PrivateKeyParameters(curveData, publicPart, (byte[])null, algId);
		}

		public byte[] ExportKeyParameters(PrivateKeyParameters keyParameters)
		{
			if (keyParameters == null)
				throw new ArgumentNullException("keyParameters");

			byte[] ecPoint = keyParameters.GetEcPoint();
			EccBlobMagic blobMagic = BlobSerializer.GetPrivateBlobMagic(complexName.BlobCurveId);
			int size = keySize.Size;

			// Scalar-family curves export the point and the private scalar together; other curves
			// serialize the point alone into the raw private blob.
			if (keyParameters.Curve.Descriptor.Family == ScalarBlobCurveFamily)
			{
				byte[] privateScalar = keyParameters.GetEcPrivateScalar();
				return BlobSerializer.SerializePrivateBlob(ecPoint, privateScalar, blobMagic, size);
			}

			return BlobSerializer.SerializeRawPrivateBlob(ecPoint, blobMagic, size);
		}

		public PublicKeyParameters ImportPublicKeyParameters(byte[] leKeyParameters)
		{
			if (leKeyParameters == null)
				throw new ArgumentNullException("leKeyParameters");

			EccCurve curveData = EccCurveFactory.CreateCurveByName(complexName.Curve);
			bool hasScalarBlobFormat = curveData.Descriptor.Family == ScalarBlobCurveFamily;
			byte[] ecPoint = BlobSerializer.OpenPublicBlob(leKeyParameters, hasScalarBlobFormat);
			return new PublicKeyParameters(curveData, ecPoint);
		}

		public byte[] ExportPublicKeyParameters(PublicKeyParameters keyParameters)
		{
			if (keyParameters == null)
				throw new ArgumentNullException("keyParameters");

			bool hasScalarBlobFormat = keyParameters.Curve.Descriptor.Family == ScalarBlobCurveFamily;
			EccBlobMagic blobMagic = BlobSerializer.GetPublicBlobMagic(complexName.BlobCurveId);

			return BlobSerializer.SerializePublicBlob(keyParameters.GetEcPoint(), blobMagic, keySize.Size, hasScalarBlobFormat);
		}
	}
}
