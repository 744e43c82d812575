/*
 * Client-role collector that keeps the first qualifying message of two kinds and turns them into a
 * hftyj. kenhk resets on a qqqtg message, keeps a bkrmb message in dhalc while aiuai holds, and
 * keeps the first zaiky message in nfqzt. fuidp then reports the result as a dqlvf error object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace briletia
{
	internal class uqoug : ikeln
	{
		public uqoug()
			: base(wolqs.qxovm)
		{
		}

		public override oyrcz<owjdb> fvrpd
		{
			get
			{
				// Empty until a zaiky message has been stored.
				if (!base.nfqzt.lnbhc)
				{
					return oyrcz<owjdb>.fjkmq;
				}
				return base.nfqzt.scozr().zlmug();
			}
		}

		public override void kenhk(gzzfl message)
		{
			if (message.kkiex.cmlkj == ccgmz.qqqtg)
			{
				zuelv();
			}
			if (message.kkiex.cmlkj == ccgmz.bkrmb)
			{
				if (base.dhalc.aiuai)
				{
					base.dhalc = (oyrcz<gzzfl>)message;
				}
			}
			else if (message.kkiex.cmlkj == ccgmz.zaiky)
			{
				if (!base.nfqzt.lnbhc)
				{
					base.nfqzt = (oyrcz<gzzfl>)message;
				}
			}
		}

		protected override hftyj fuidp(fqdnw context)
		{
			// Last throws InvalidOperationException when enfny is empty.
			acwoy last = ((IEnumerable<acwoy>)context.enfny).Last();
			ekhih<byte> data = nytcb.zowrs<byte>(last.irjmi, last.bgala);
			byte[] array = data.nquid();
			gzzfl keyMessage = base.nfqzt.scozr();
			ekhih<byte> exchangeData = base.dhalc.scozr().xkvwz;
			hftyj result = new hftyj(oyrcz<bghfk>.fjkmq, (oyrcz<Exception>)(Exception)new dqlvf(base.evdbn, fvrpd.scozr(), exchangeData, (ekhih<byte>)array), true);
			// The key message is disposed only after the result has used its data.
			keyMessage.Dispose();
			return result;
		}
	}
}
