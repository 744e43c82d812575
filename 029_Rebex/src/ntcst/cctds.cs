/*
 * Message of type ajuko.momnd with no body; ipmqy writes nothing.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class cctds : ofedc
	{
		protected override void ipmqy(nbuvr writer)
		{
		}

		public cctds()
			: base(ajuko.momnd)
		{
		}
	}
}
