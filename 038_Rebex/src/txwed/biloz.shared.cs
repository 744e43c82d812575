/*
 * Holds an asymmetric key's algorithm id together with an optional curve name and bit size, and
 * tells whether either was given.
 */
using System;
using Rebex.Security.Cryptography;

namespace txwed
{
	internal class AsymmetricKeyParameters
	{
		AsymmetricKeyAlgorithmId algorithmId;
		string curve;
		int? keySizeInBits;
		/// <summary>
		/// A new instance starts unspecified.
		/// </summary>
		public AsymmetricKeyParameters() {Curve = String.Empty; KeySizeInBits = null;}
		public AsymmetricKeyAlgorithmId AlgorithmId {get{return algorithmId;} set{algorithmId = value;}}
		public System.String Curve {get{return curve;} set{curve = value;}}
		public int? KeySizeInBits {get{return keySizeInBits;} set{keySizeInBits = value;}}
		public bool HasCurve {get{return !String.IsNullOrEmpty(Curve);}}
		/// <summary>
		/// Unspecified needs an empty curve and a missing or non-positive size, so a size of 2048
		/// or any curve makes it specified.
		/// </summary>
		public bool IsUnspecified() {return String.IsNullOrEmpty(Curve) && (KeySizeInBits == null || KeySizeInBits.Value <= 0);}
		public override System.String ToString() {return nedve.lycii("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", AlgorithmId, Curve, KeySizeInBits);}
	}
}
