/*
 * Message of type ajuko.shuvn carrying a list of strings. It is written as a count followed by
 * each string and read back the same way.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class jhreq : ofedc
	{
		private string[] services;

		protected override void ipmqy(nbuvr writer)
		{
			writer.ntwir((uint)this.services.Length);
			for (int i = 0; i < this.services.Length; i++)
			{
				writer.mnqlp(this.services[i]);
			}
		}

		/// <summary>
		/// For subclasses such as lsqxx that write their own body; services stays null here.
		/// </summary>
		protected jhreq()
			: base(ajuko.shuvn)
		{
		}

		public jhreq(nbuvr reader)
			: base(ajuko.shuvn)
		{
			try
			{
				int count = reader.mfyfg();
				// A negative count is rejected; a count of zero gives an empty array.
				if (count < 0)
				{
					throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.");
				}
				System.Collections.Generic.List<string> serviceList = new System.Collections.Generic.List<string>();
				for (int i = 0; i < count; i++)
				{
					serviceList.Add(reader.talqb());
				}
				this.services = serviceList.ToArray();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public jhreq(params string[] services)
			: base(ajuko.shuvn)
		{
			this.services = services;
		}

		public string[] fhufg
		{
			get
			{
				return this.services;
			}
		}
	}
}
