/*
 * Represents an SSH extension-info message as a map from extension names to raw byte values. On
 * the wire it is a count followed by that many name/value pairs. The only typed accessor handles
 * server-sig-algs, stored as a comma-separated ASCII list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rebex;
using Rebex.Net.Protocols.Ssh;

namespace aymjo
{
	internal class SshExtensionInfoMessage : zxung
	{
		private const string ServerSignatureAlgorithmsExtension = "server-sig-algs";
		private readonly mrtwn<string, byte[]> extensions = new mrtwn<string, byte[]>();

		public string[] GetServerSignatureAlgorithms()
		{
			byte[] value;
			if (!this.extensions.TryGetValue(ServerSignatureAlgorithmsExtension, out value))
			{
				// Returns null, not an empty array, when the peer sent no server-sig-algs entry.
				return null;
			}
			return EncodingTools.ASCII.GetString(value).Split(new char[]
			{
				','
			});
		}

		public void SetServerSignatureAlgorithms(string[] algorithms)
		{
			// For example, {"rsa-sha2-256","ssh-ed25519"} is stored as the bytes of
			// "rsa-sha2-256,ssh-ed25519".
			this.extensions[ServerSignatureAlgorithmsExtension] = Encoding.ASCII.GetBytes(string.Join(",", algorithms));
		}

		protected override void pnqud(ngmaz writer)
		{
			writer.dgejf(this.extensions.Count);
			foreach (KeyValuePair<string, byte[]> extension in this.extensions)
			{
				writer.lisem(extension.Key);
				writer.rydxa(extension.Value);
			}
		}

		public SshExtensionInfoMessage() : base(qvvie.yzvkk)
		{
		}

		public SshExtensionInfoMessage(ngmaz reader) : base(qvvie.yzvkk)
		{
			try
			{
				int count = reader.adsdw();
				// The post-decrement loop reads exactly count pairs, and reads none when the count
				// is zero or negative.
				while (count-- > 0)
				{
					string key = reader.fkknb();
					byte[] value = reader.cffxc();
					this.extensions[key] = value;
				}
			}
			catch (Exception ex)
			{
				// Any read failure, such as truncated data, is rethrown as an SshException with
				// the original exception kept as the inner exception.
				throw new SshException(false, kfqro.kradi, "Error while parsing packet.", ex);
			}
		}
	}
}
