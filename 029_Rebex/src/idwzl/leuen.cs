/*
 * A wagwi watcher for role bhxnk.mjawx that keeps the first biuym record and the first ggfae
 * record seen since the last reset, and reports the ggfae record's version as is. On completion it
 * builds the same kind of Tls13DowngradeRequiredException result as flbms. It takes the session id
 * from the biuym record and disposes the ggfae record.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.Compatibility;

namespace idwzl
{
	internal class leuen : wagwi
	{
		public override kfstl<vgdns> aifbe
		{
			get
			{
				kfstl<yrfrw> serverHello = dokwr;
				if (!serverHello.znyfr)
				{
					return kfstl<vgdns>.oacfq;
				}
				return dokwr.mfxef().wswgj();
			}
		}

		public leuen()
			: base(bhxnk.mjawx)
		{
		}

		public override void dwgcr(yrfrw record)
		{
			if (record.pdjqu.ljdnk == hbord.sxfps)
			{
				ladeu();
			}
			if (record.pdjqu.ljdnk == hbord.biuym)
			{
				kfstl<yrfrw> clientHello = kpter;
				if (clientHello.cwbhq)
				{
					kpter = (kfstl<yrfrw>)record;
				}
			}
			else if (record.pdjqu.ljdnk == hbord.ggfae && !dokwr.znyfr)
			{
				dokwr = (kfstl<yrfrw>)record;
			}
		}

		protected override ohuvg vpgzb(vxybu session)
		{
			dxkny lastMessage = session.nwgpu.Last();
			byte[] data = pncid.wihis<byte>(lastMessage.qjgxy, lastMessage.ivwli).zkfqw();
			yrfrw serverHello = dokwr.mfxef();
			supgy<byte> sessionId = kpter.mfxef().cqdsn;
			Exception error = new Tls13DowngradeRequiredException(udyuh, aifbe.mfxef(), sessionId, (supgy<byte>)data);
			ohuvg result = new ohuvg(kfstl<hmyfa>.oacfq, (kfstl<Exception>)error, true);
			serverHello.Dispose();
			return result;
		}
	}
}
