/*
 * Holds at most one SshPrivateKey per host key algorithm, and only RSA, DSS and certificate keys,
 * stored in a dictionary keyed by each key's KeyAlgorithm. IsReadOnly can only be set from inside
 * the assembly. While it is true, Add, Remove and Clear throw, but Contains, Count and enumeration
 * still work. Enumeration and CopyTo follow the dictionary's value order.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Servers.Core;


namespace Rebex.Net.Servers
{
	internal class PAC : ICollection<SshPrivateKey>
	{
		private readonly Dictionary<SshHostKeyAlgorithm, SshPrivateKey> lookup;
		private bool isReadOnly;

		internal PAC()
		{
			this.lookup = new Dictionary<SshHostKeyAlgorithm, SshPrivateKey>();
		}

		public void Add(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			// The algorithm is checked before the read-only flag, so an unsupported key throws
			// ArgumentException even while read-only. A second RSA key throws
			// InvalidOperationException because the RSA slot is already taken.
			SshHostKeyAlgorithm key = sshPrivateKey.KeyAlgorithm;
			switch(key)
			{
				case SshHostKeyAlgorithm.Rsa:
				case SshHostKeyAlgorithm.Dss:
				case SshHostKeyAlgorithm.Certificate:
					break;

				default:
					throw new ArgumentException("Only RSA keys, DSS keys and certificates are supported.");
			}

			if (isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");

			if (lookup.ContainsKey(key))
				throw new InvalidOperationException(string.Format("Already contains a {0} key.", key));

			lookup.Add(key, sshPrivateKey);
		}

		public bool Remove(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			if (isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");


			SshHostKeyAlgorithm key = sshPrivateKey.KeyAlgorithm;

			SshPrivateKey contained;
			if (!lookup.TryGetValue(key, out contained))
				return false;

			// Removal needs the very instance that was stored, so a different key object of the
			// same algorithm returns false and the stored key stays.
			if (!object.ReferenceEquals(sshPrivateKey, contained))
				return false;

			return lookup.Remove(key);
		}

		public void Clear()
		{
			if (isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");

			lookup.Clear();
		}

		public bool Contains(SshPrivateKey sshPrivateKey)
		{
			if (sshPrivateKey == null)
				throw new ArgumentNullException("sshPrivateKey");

			// Unlike Remove, this compares values with the dictionary's default equality, not by
			// reference.
			return lookup.ContainsValue(sshPrivateKey);
		}

		void ICollection<SshPrivateKey>.CopyTo(SshPrivateKey[] array, int arrayIndex)
		{
			lookup.Values.CopyTo(array, arrayIndex);
		}


		public int Count
		{
			get { return lookup.Count; }
		}

		public bool IsReadOnly
		{
			get { return isReadOnly; }
			internal set { isReadOnly = value; }
		}


		public IEnumerator<SshPrivateKey> GetEnumerator()
		{
			return lookup.Values.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
