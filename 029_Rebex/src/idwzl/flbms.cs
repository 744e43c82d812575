/*
 * A wagwi watcher for role bhxnk.xpfjl that keeps the first biuym record seen since the last reset
 * and reports versions from it. When feixd runs, it packs the session's last message into a
 * Tls13DowngradeRequiredException result and disposes the stored record.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.Compatibility;

namespace idwzl
{
	internal class flbms : wagwi
	{
		public override kfstl<vgdns> aifbe
		{
			get
			{
				kfstl<yrfrw> clientHello = kpter;
				if (!clientHello.znyfr)
				{
					return kfstl<vgdns>.oacfq;
				}
				kfstl<vgdns> versions = kpter.mfxef().wswgj();
				// Each version from the stored record goes through nfxih.coztx inside wqplh.kmqnm,
				// and only this result decides dwzqw.
				return wqplh.kmqnm<vgdns, vgdns>(versions, (vgdns version) => nfxih.coztx(version));
			}
		}

		public flbms()
			: base(bhxnk.xpfjl)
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
				// The record is stored only when nothing is held yet, so the first biuym record
				// wins until a sxfps record or feixd clears it.
				if (clientHello.cwbhq)
				{
					kpter = (kfstl<yrfrw>)record;
				}
			}
		}

		protected override ohuvg vpgzb(vxybu session)
		{
			dxkny lastMessage = session.nwgpu.Last();
			kfstl<yrfrw> clientHello = kpter;
			supgy<byte> sessionId = clientHello.mfxef().cqdsn;
			byte[] data = pncid.wihis<byte>(lastMessage.qjgxy, lastMessage.ivwli).zkfqw();
			Exception error = new Tls13DowngradeRequiredException(udyuh, aifbe.mfxef(), sessionId, (supgy<byte>)data);
			ohuvg result = new ohuvg(kfstl<hmyfa>.oacfq, (kfstl<Exception>)error, true);
			kpter.mfxef().Dispose();
			return result;
		}
	}
}
