/*
 * Stores an SSH server's host keys in a dictionary, at most one key per SshHostKeyAlgorithm value.
 * GetAlgorithm derives each key's dictionary key, and Add and Remove derive it the same way, so a
 * key is found again only under the algorithm it was added with. Once IsReadOnly is set through
 * its internal setter, Add, Remove and Clear throw, while enumeration, Count, Contains and
 * HasCertificates keep working.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security.Certificates;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Collections;
using System.Collections.Generic;
using Rebex.Net.Servers.Core;

namespace SftpServerCore
{
	internal class SshServerHostKeyCollection : ICollection<SshServerHostKey>, IEnumerable<SshServerHostKey>, IEnumerable
	{
		/// <summary>
		/// Checks run in a fixed order: null first, then the derived algorithm, then read-only
		/// state, then duplicates. The algorithm check keeps a certificate key's certificate for
		/// the later private-key test, requires AlgorithmSupport to accept the curve for ECDSA and
		/// Ed25519 keys, and throws ArgumentException for any other value. Because of this order,
		/// an unsupported key reports that error even when the collection is read-only.
		/// </summary>
		public void Add(SshServerHostKey item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(17026));
			}
			SshHostKeyAlgorithm sshHostKeyAlgorithm = GetAlgorithm(item);
			HostKeyCertificate certificate = null;
			switch (sshHostKeyAlgorithm)
			{
			case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate:
			case SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate:
			{
				certificate = item.Certificate;
				break;
			}
			// A certificate whose key type or curve GetAlgorithm cannot map comes back as bare
			// Certificate and is refused here.
			case SshHostKeyAlgorithm.Certificate:
				throw new ArgumentException(ResourceStrings.Get(17044));
			case SshHostKeyAlgorithm.ECDsaNistP256:
			{
				if (!AlgorithmSupport.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ResourceStrings.Get(27372), 0))
				{
					throw new NotSupportedException(ResourceStrings.Get(17078));
				}
				break;
			}
			case SshHostKeyAlgorithm.ECDsaNistP384:
			{
				if (!AlgorithmSupport.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ResourceStrings.Get(27372), 0))
				{
					throw new NotSupportedException(ResourceStrings.Get(17004));
				}
				break;
			}
			case SshHostKeyAlgorithm.ECDsaNistP521:
			{
				if (!AlgorithmSupport.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ResourceStrings.Get(27372), 0))
				{
					throw new NotSupportedException(ResourceStrings.Get(16930));
				}
				break;
			}
			case SshHostKeyAlgorithm.ECDsaSecp256k1:
			{
				if (!AlgorithmSupport.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ResourceStrings.Get(27275), 0))
				{
					throw new NotSupportedException(ResourceStrings.Get(17368));
				}
				break;
			}
			case SshHostKeyAlgorithm.ED25519:
			{
				if (!AlgorithmSupport.IsSupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, ResourceStrings.Get(27352), 0))
				{
					throw new NotSupportedException(ResourceStrings.Get(17311));
				}
				break;
			}
			case SshHostKeyAlgorithm.RSA:
			case SshHostKeyAlgorithm.DSS:
				break;
			default:
				throw new ArgumentException(ResourceStrings.Get(17216));
			}
			if (this.readOnly)
			{
				throw new InvalidOperationException(ResourceStrings.Get(19402));
			}
			// A second key for an algorithm already present throws rather than replacing the
			// first, so a key must be removed before it can be swapped.
			if (this.keys.ContainsKey(sshHostKeyAlgorithm))
			{
				throw new InvalidOperationException(StringUtil.Format(ResourceStrings.Get(17272), sshHostKeyAlgorithm));
			}
			// Only certificate keys are tested for a private key; plain key pairs are stored as
			// given.
			if (certificate != null && !certificate.HasPrivateKey())
			{
				throw new InvalidOperationException(ResourceStrings.Get(19383));
			}
			this.keys.Add(sshHostKeyAlgorithm, item);
		}

		/// <summary>
		/// Returns false when no key is stored for item's algorithm, or when the stored key differs
		/// from item under !=, so another key of the same algorithm stays. Unlike Add, the
		/// read-only check comes before the lookup.
		/// </summary>
		public bool Remove(SshServerHostKey item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(30585));
			}
			if (this.readOnly)
			{
				throw new InvalidOperationException(ResourceStrings.Get(19402));
			}
			SshHostKeyAlgorithm key = GetAlgorithm(item);
			SshServerHostKey value;
			if (!this.keys.TryGetValue(key, out value))
			{
				return false;
			}
			if (item != value)
			{
				return false;
			}
			return this.keys.Remove(key);
		}

		/// <summary>
		/// Certificate keys map to their key algorithm combined with the Certificate flag. ECDSA
		/// certificates are told apart by comparing the curve name with three resource strings, and
		/// an unmatched curve or key type yields bare Certificate. A key without a certificate must
		/// be a KeyPairHostKey, or the cast throws InvalidCastException.
		/// </summary>
		private static SshHostKeyAlgorithm GetAlgorithm(SshServerHostKey hostKey)
		{
			HostKeyCertificate certificate = hostKey.Certificate;
			if (certificate != null)
			{
				KeyAlgorithm keyAlgorithm = certificate.KeyAlgorithm;
				if (keyAlgorithm != KeyAlgorithm.RSA)
				{
					if (keyAlgorithm != KeyAlgorithm.DSA)
					{
						if (keyAlgorithm != KeyAlgorithm.ECDsa)
						{
							return SshHostKeyAlgorithm.Certificate;
						}
						string text = certificate.GetCurveName();
						if (text == ResourceStrings.Get(27372))
						{
							return SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate;
						}
						if (text == ResourceStrings.Get(21098))
						{
							return SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate;
						}
						if (text == ResourceStrings.Get(27384))
						{
							return SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate;
						}
						return SshHostKeyAlgorithm.Certificate;
					}
					else
					{
						return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;
					}
				}
				else
				{
					return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;
				}
			}
			else
			{
				return ((KeyPairHostKey)hostKey).Algorithm;
			}
		}

		public void Clear()
		{
			if (this.readOnly)
			{
				throw new InvalidOperationException(ResourceStrings.Get(19402));
			}
			this.keys.Clear();
		}

		/// <summary>
		/// Searches the stored values with the default equality for the value type, not by
		/// algorithm.
		/// </summary>
		public bool Contains(SshServerHostKey item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(30585));
			}
			return this.keys.ContainsValue(item);
		}

		void ICollection<SshServerHostKey>.CopyTo(SshServerHostKey[] array, int arrayIndex)
		{
			this.keys.Values.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get
			{
				return this.keys.Count;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return this.readOnly;
			}
			// Settable only within the assembly; once true, the mutating members throw
			// InvalidOperationException.
			internal set
			{
				this.readOnly = value;
			}
		}

		public IEnumerator<SshServerHostKey> GetEnumerator()
		{
			return this.keys.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns true as soon as any stored key carries a certificate, and false for an empty
		/// collection.
		/// </summary>
		internal bool HasCertificates()
		{
			foreach (SshServerHostKey item in this.keys.Values)
			{
				if (item.Certificate != null)
				{
					return true;
				}
			}
			return false;
		}

		internal SshServerHostKeyCollection()
		{
			this.keys = new Dictionary<SshHostKeyAlgorithm, SshServerHostKey>();
		}

		private readonly Dictionary<SshHostKeyAlgorithm, SshServerHostKey> keys;

		private bool readOnly;
	}
}
