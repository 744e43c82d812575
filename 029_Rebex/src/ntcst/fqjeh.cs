/*
 * Authentication failure message listing the methods that may continue, plus a partial-success
 * flag. Both constructors fill the two fields, and ipmqy writes them in the order the reader
 * constructor reads them: the method list first, then the flag.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// USERAUTH_FAILURE.
	/// </summary>
	internal class fqjeh : ofedc
	{
		private System.Collections.Generic.IEnumerable<string> methods;
		private bool partialSuccess;

		protected override void ipmqy(nbuvr writer)
		{
			writer.dqmxv(this.methods);
			writer.mwaqx(this.partialSuccess);
		}

		public fqjeh(nbuvr reader)
			: base(ajuko.wqzio)
		{
			try
			{
				this.methods = reader.xuesb();
				this.partialSuccess = reader.bhipu();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public fqjeh(bool partialSuccess, System.Collections.Generic.IEnumerable<string> methods)
			: base(ajuko.wqzio)
		{
			// A null list becomes an empty array, so this constructor never leaves a null list for
			// ipmqy or qiuci.
			if (methods == null)
			{
				this.methods = new string[0];
			}
			else
			{
				this.methods = methods;
			}
			this.partialSuccess = partialSuccess;
		}

		public System.Collections.Generic.IEnumerable<string> qiuci
		{
			get
			{
				return this.methods;
			}
		}

		public bool axcmp
		{
			get
			{
				return this.partialSuccess;
			}
		}
	}
}
