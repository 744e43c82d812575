/*
 * Runs ML-KEM through delegates resolved by eqjnu.hkbql for an OID, holding an opaque key object
 * and passing it to each delegate. Delegate sets are cached per OID in a static dictionary under a
 * lock, including null results for OIDs that cannot be resolved. Instances come only from Generate
 * or ImportEncapsulationKey, which return null when no delegates exist, and Dispose hands the key
 * object to the Release delegate.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace tzguv
{
	// https://csrc.nist.gov/pubs/fips/203/final
	internal class MLKemNative : MLKemBase
	{
		/// <summary>
		/// Passed by reference to tmqlb.tmjlw on every lookup; a true result clears MethodCache.
		/// </summary>
		private static int cacheState = -1;
		private static readonly IDictionary<string, MethodSet> MethodCache = new Dictionary<string, MethodSet>();

		/// <summary>
		/// Opaque key object made by the GenerateKey or ImportEncapsulationKey delegate; every
		/// other delegate receives it as its first argument.
		/// </summary>
		private readonly object instance;

		private readonly MethodSet methods;

		private readonly string oid;

		private static MethodSet GetMethods(string oid)
		{
			lock (MethodCache)
			{
				if (tmqlb.tmjlw(ref cacheState))
				{
					MethodCache.Clear();
				}
				MethodSet value;
				if (MethodCache.TryGetValue(oid, out value))
				{
					return value;
				}

				// A null from eqjnu.hkbql is cached as a null MethodSet, so later calls for that
				// OID return null without resolving again until the cache is cleared; if
				// MethodSet's constructor throws NotSupportedException, nothing is cached and the
				// exception leaves GetMethods.
				var initMethodCache = eqjnu.hkbql(oid);
				MethodSet methodSet = initMethodCache != null ? new MethodSet(initMethodCache) : null;
				return MethodCache[oid] = methodSet;
			}
		}

		private MLKemNative(object instance, MethodSet methods, string oid)
		{
			this.instance = instance;
			this.methods = methods;
			this.oid = oid;
		}

		public static bool IsSupported(string oid)
		{
			return GetMethods(oid) != null;
		}

		public static MLKemNative Generate(string oid)
		{
			MethodSet methodSet = GetMethods(oid);
			if (methodSet == null)
			{
				return null;
			}
			return new MLKemNative(methodSet.GenerateKey(), methodSet, oid);
		}

		public static MLKemBase ImportEncapsulationKey(string oid, byte[] encapsulationKey)
		{
			// The length is checked before the OID is resolved, and an unknown OID expects length
			// 0; MLKemFactory rejects a null key before calling this.
			if (encapsulationKey.Length != MLKemFactory.GetEncapsulationKeySize(oid))
			{
				// encapsulation key has the wrong length
				throw new CryptographicException("ML-KEM encapsulation key is not the correct length.");
			}
			MethodSet methodSet = GetMethods(oid);
			if (methodSet == null)
			{
				return null;
			}
			return new MLKemNative(methodSet.ImportEncapsulationKey(encapsulationKey), methodSet, oid);
		}

		public override byte[] ExportEncapsulationKey()
		{
			return methods.ExportEncapsulationKey(instance);
		}

		public override void Encapsulate(out byte[] ciphertext, out byte[] sharedSecret)
		{
			// Item1 is the ciphertext and Item2 the shared secret.
			Tuple<byte[], byte[]> tuple = methods.Encapsulate(instance);
			ciphertext = tuple.Item1;
			sharedSecret = tuple.Item2;
		}

		public override byte[] Decapsulate(byte[] ciphertext)
		{
			if (ciphertext == null)
			{
				throw new ArgumentNullException("ciphertext");
			}
			// The expected length comes from GetCiphertextSize, e.g. 768 bytes for
			// 2.16.840.1.101.3.4.4.1.
			if (ciphertext.Length != GetCiphertextSize(oid))
			{
				// ciphertext has the wrong length
				throw new CryptographicException("ML-KEM ciphertext is not the correct length.");
			}
			return methods.Decapsulate(instance, ciphertext);
		}

		public override void Dispose()
		{
			methods.Release(instance);
		}

		/// <summary>
		/// Unrecognised or null OIDs give 0.
		/// </summary>
		public static int GetCiphertextSize(string oid)
		{
			int result;

			switch (oid)
			{
				case "2.16.840.1.101.3.4.4.1":
					result = 768;
					break;
				case "2.16.840.1.101.3.4.4.2":
					result = 1088;
					break;
				case "2.16.840.1.101.3.4.4.3":
					result = 1568;
					break;
				default:
					result = 0;
					break;
			}
			return result;
		}

		/// <summary>
		/// Delegates looked up by name through the function eqjnu.hkbql returned;
		/// ExportEncapsulationKey is looked up as ExportPublicKey and Release as Dispose.
		/// </summary>
		private class MethodSet
		{
			public readonly Func<object> GenerateKey;
			public readonly Func<byte[], object> ImportEncapsulationKey;
			public readonly Func<object, byte[]> ExportEncapsulationKey;
			public readonly Func<object, Tuple<byte[], byte[]>> Encapsulate;
			public readonly Func<object, byte[], byte[]> Decapsulate;
			public readonly Action<object> Release;

			public MethodSet(Func<string, object> getMethod)
			{
				GenerateKey = Cast<Func<object>>(getMethod("GenerateKey"));
				ImportEncapsulationKey = Cast<Func<byte[], object>>(getMethod("ImportEncapsulationKey"));
				ExportEncapsulationKey = Cast<Func<object, byte[]>>(getMethod("ExportPublicKey"));
				Encapsulate = Cast<Func<object, Tuple<byte[], byte[]>>>(getMethod("Encapsulate"));
				Decapsulate = Cast<Func<object, byte[], byte[]>>(getMethod("Decapsulate"));
				Release = Cast<Action<object>>(getMethod("Dispose"));
			}

			/// <summary>
			/// Throws NotSupportedException when the looked-up object is null or not the expected
			/// delegate type, so a MethodSet is either complete or not built at all.
			/// </summary>
			private static T Cast<T>(object method) where T : class
			{
				T result = method as T;
				if ((object)result == null)
				{
					throw new NotSupportedException("API is not supported.");
				}
				return result;
			}
		}
	}
}
