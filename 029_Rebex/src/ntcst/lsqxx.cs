/*
 * jhreq subclass that always sends exactly one service: a count of 1 followed by that string.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class lsqxx : jhreq
	{
		private string service;

		protected override void ipmqy(nbuvr writer)
		{
			writer.ntwir(1u);
			writer.mnqlp(this.service);
		}

		public lsqxx(string service)
		{
			this.service = service;
		}
	}
}
