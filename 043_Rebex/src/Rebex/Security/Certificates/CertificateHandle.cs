/*
 * Pairs a parsed certificate URI with its options and the currently loaded chain. Selector reads
 * and writes the selector held in Options.
 */
using System;

namespace Rebex.Security.Certificates
{
	public class CertificateHandle
	{
		public CertificateUri Uri { get; }

		internal CertificateOptions Options { get; }

		public CertificateChain Certificate { get; internal set; }

		public CertificateSelector Selector
		{
			get
			{
				return Options.Selector;
			}
			set
			{
				Options.Selector = value;
			}
		}

		public Action<CertificateChangedArgs> CertificateChanged;

		internal CertificateHandle(CertificateUri uri, CertificateOptions options)
		{
			Uri = uri ?? throw new ArgumentNullException("uri");
			// Null options become a new default instance, so Options is never null and the
			// Selector accessors cannot fail on it.
			Options = options?.Clone() ?? new CertificateOptions();
		}

		public override string ToString()
		{
			return this.Uri.ToString();
		}
	}
}
