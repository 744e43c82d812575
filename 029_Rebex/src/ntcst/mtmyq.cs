/*
 * Message with no body. The reader constructor tags it ajuko.unfye, while the parameterless
 * constructor uses ajuko.ooife.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class mtmyq : ofedc
	{
		protected override void ipmqy(nbuvr writer)
		{
		}

		public mtmyq(nbuvr reader)
			: base(ajuko.unfye)
		{
		}

		public mtmyq()
			: base(ajuko.ooife)
		{
		}
	}
}
