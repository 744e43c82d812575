/*
 * Wraps another IHostKeyProvider and forwards AddHostKey only for paths found in the configured
 * path list, while HostKeys is read straight from the inner provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.SftpServer.KeyManagement;

namespace garrito
{
	public class KeyValidationWhitelistingHostKeyProvider : IHostKeyProvider
	{
		private readonly IHostKeyProvider m_inner;
		private readonly IEnumerable<string> m_configKeyPath;

		public ICollection<SshPrivateKeyWithLocation> HostKeys
		{
			get
			{
				return m_inner.HostKeys;
			}
		}

		public KeyValidationWhitelistingHostKeyProvider(IHostKeyProvider inner, IEnumerable<string> configKeyPath)
		{
			m_inner = inner ?? throw new ArgumentNullException(nameof(inner));
			// The path list is held by reference and enumerated on every AddHostKey call, so later
			// changes to it affect filtering.
			m_configKeyPath = configKeyPath ?? throw new ArgumentNullException(nameof(configKeyPath));
		}

		public void AddHostKey(string path)
		{
			bool contains = m_configKeyPath.Contains(path);
		
			if (!contains)
				return;

			m_inner.AddHostKey(path);

		}
	}
}
