/*
 * Keeps the server's certificate chains keyed by the leaf certificate's thumbprint, storing for
 * each an SshPrivateKey built from the chain rather than the chain itself. Add checks in turn for
 * a null chain, a missing leaf, the read-only flag, a duplicate thumbprint and a missing private
 * key. Enumeration and CopyTo rebuild chains from the stored keys, and PrivateKeys hands the keys
 * out directly.
 */
using System;

namespace xaaom
{
	/// <summary>
	/// Collection of server's certificates.
	/// </summary>
	internal class ServerCertificateCollection : System.Collections.Generic.ICollection<Rebex.Security.Certificates.CertificateChain>
	{
		// Collection's Key is Certificate's thumbprint and Value is Certificate's and private key corresponding to the certificate.
		private readonly System.Collections.Generic.Dictionary<string, Rebex.Net.SshPrivateKey> keys;

		/// <summary>
		/// Set through the internal IsReadOnly setter; while true, Add, Remove and Clear throw, but
		/// Contains, Count and enumeration still work.
		/// </summary>
		private bool isReadOnly;

		internal ServerCertificateCollection()
		{
			// With the ordinal comparer, thumbprints that differ only in letter case count as
			// distinct keys.
			this.keys = new System.Collections.Generic.Dictionary<string, Rebex.Net.SshPrivateKey>(System.StringComparer.Ordinal);
		}

		/// <inheritdoc/>
		public void Add(Rebex.Security.Certificates.CertificateChain item)
		{
			if (item == null)
			{
				throw new System.ArgumentNullException("item");
			}

			Rebex.Security.Certificates.Certificate leaf = item.LeafCertificate;
			if (leaf == null)
			{
				throw new System.ArgumentException("CertificateChain lacks the leaf certificate.", "item");
			}

			if (this.isReadOnly)
			{
				throw new System.InvalidOperationException("Collection is read-only while the server is running.");
			}

			// The thumbprint alone identifies an entry, so two chains sharing a leaf certificate
			// but differing in intermediates collide here.
			string thumbprint = leaf.Thumbprint;

			// second and more key pairs with the same thumbprint are server's implementation error
			if (this.keys.ContainsKey(thumbprint))
			{
				throw new System.InvalidOperationException("Collection already contains this certificate.");
			}

			// Checked after the duplicate test, so a duplicate is reported as already contained
			// even when it also lacks a private key.
			if (!leaf.HasPrivateKey())
			{
				throw new System.InvalidOperationException("Unable to acquire the private key associated with the certificate.");
			}

			// Only the key built from the chain is stored; enumeration and CopyTo later obtain the
			// chain back from it.
			Rebex.Net.SshPrivateKey privateKey = new Rebex.Net.SshPrivateKey(item);
			this.keys.Add(thumbprint, privateKey);
		}

		/// <inheritdoc/>
		public bool Remove(Rebex.Security.Certificates.CertificateChain item)
		{
			if (item == null)
			{
				throw new System.ArgumentNullException("item");
			}

			if (this.isReadOnly)
			{
				throw new System.InvalidOperationException("Collection is read-only while the server is running.");
			}

			Rebex.Security.Certificates.Certificate cert = item.LeafCertificate;

			if (cert == null)
			{
				// Add rejects chains without a leaf, so such a chain cannot be present and false
				// is returned instead of throwing.
				return false;
			}

			return this.keys.Remove(cert.Thumbprint);
		}

		/// <inheritdoc/>
		public void Clear()
		{
			if (this.isReadOnly)
			{
				throw new System.InvalidOperationException("Collection is read-only while the server is running.");
			}

			this.keys.Clear();
		}

		/// <inheritdoc/>
		public bool Contains(Rebex.Security.Certificates.CertificateChain item)
		{
			if (item == null)
			{
				throw new System.ArgumentNullException("certificateChain");
			}

			Rebex.Security.Certificates.Certificate cert = item.LeafCertificate;

			if (cert == null)
			{
				return false;
			}

			return this.ContainsThumbprint(cert.Thumbprint);
		}

		internal bool ContainsThumbprint(string thumbprint)
		{
			return this.keys.ContainsKey(thumbprint);
		}

		/// <inheritdoc/>
		void System.Collections.Generic.ICollection<Rebex.Security.Certificates.CertificateChain>.CopyTo(Rebex.Security.Certificates.CertificateChain[] array, int arrayIndex)
		{
			if (array == null)
			{
				throw new System.ArgumentNullException("array");
			}

			if (arrayIndex < 0)
			{
				throw caavl.tomrt("arrayIndex", arrayIndex, "Index is less than zero.");
			}

			// Example: with Count 3, array length 5 and arrayIndex 3, 3 + 3 = 6 exceeds 5, so this
			// throws before any element is written.
			if (arrayIndex + this.Count > array.Length)
			{
				throw new System.ArgumentException("Number of collection elements is greater than the space from index to the end of destination.");
			}

			foreach (Rebex.Net.SshPrivateKey pair in this.keys.Values)
			{
				// Each stored key is cast to SshPublicKey to reach GetCertificateChain.
				array[arrayIndex++] = ((Rebex.Net.SshPublicKey)pair).GetCertificateChain();
			}
		}

		/// <inheritdoc/>
		public int Count
		{
			get
			{
				return this.keys.Count;
			}
		}

		/// <inheritdoc/>
		public bool IsReadOnly
		{
			get
			{
				return this.isReadOnly;
			}

			internal set
			{
				this.isReadOnly = value;
			}
		}

		/// <inheritdoc/>
		public System.Collections.Generic.IEnumerator<Rebex.Security.Certificates.CertificateChain> GetEnumerator()
		{
			foreach (Rebex.Net.SshPrivateKey value in this.keys.Values)
			{
				yield return ((Rebex.Net.SshPublicKey)value).GetCertificateChain();
			}
		}

		/// <inheritdoc/>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns the dictionary's live value collection, so later Add, Remove or Clear calls show
		/// through it.
		/// </summary>
		internal System.Collections.Generic.IEnumerable<Rebex.Net.SshPrivateKey> PrivateKeys
		{
			get
			{
				return this.keys.Values;
			}
		}

		/// <summary>
		/// Stops at the first stored key whose certificate passes the check; returns false when the
		/// collection is empty.
		/// </summary>
		internal bool AnyCertificateMatches()
		{
			foreach (Rebex.Net.SshPrivateKey value in this.keys.Values)
			{
				if (dzcva.uvltk(value.Certificate))
				{
					return true;
				}
			}

			return false;
		}
	}
}
