/*
 * Holds the per-direction state of a channel: whether receiving and sending are allowed, whether
 * the send side broke and with what exception, and qnulh markers that the start, stop, dispose and
 * shutdown methods trip through gdbqo. Each such method changes the allowed flags only when its
 * gdbqo call returns true. The guard methods throw a built exception, passed through a caller's
 * mapping function, when a flag is off. Dispose and shutdown completion are exposed as the tasks
 * of pdmbv and ixmdr, completed by ykbtd and jhwvs.
 */
using System;

namespace idwzl
{
	internal abstract class rxiue
	{
		public const string jabgm = "Could not send data. (Send) channel is invalid/disposed.";

		public const string npqqp = "Could not receive data. (Receive) channel is invalid/disposed.";

		public const string gwlxn = "The channel is not started. Call method Start first.";

		protected readonly qnulh atxyg;

		protected readonly qnulh bhpyt;

		protected readonly qnulh suvug;

		protected readonly qnulh flytz;

		protected readonly clydx<object> pdmbv;

		protected readonly qnulh zftpl;

		private bool receiveAllowed;

		private bool sendAllowed;

		private bool sendChannelBroken;

		private clydx<int> shutdownCompletion;

		private kfstl<Exception> channelException;

		public bool biflc { get { return receiveAllowed; } set { receiveAllowed = value; } }

		public bool bdudu { get { return sendAllowed; } set { sendAllowed = value; } }

		public bool ttwxn { get { return sendChannelBroken; } private set { sendChannelBroken = value; } }

		public uasit hhfph
		{
			get
			{
				return pdmbv.rwslw;
			}
		}

		public bool inqvj
		{
			get
			{
				return atxyg.rafix;
			}
		}

		public uasit bhqbl
		{
			get
			{
				return ixmdr.rwslw;
			}
		}

		public clydx<int> ixmdr { get { return shutdownCompletion; } private set { shutdownCompletion = value; } }

		public kfstl<Exception> nvone { get { return channelException; } set { channelException = value; } }

		public bool mobyd
		{
			get
			{
				return zftpl.rafix;
			}
		}

		protected rxiue()
		{
			atxyg = new qnulh();
			bhpyt = new qnulh();
			suvug = new qnulh();
			flytz = new qnulh();
			zftpl = new qnulh();
			pdmbv = new clydx<object>();
			ixmdr = new clydx<int>();
			biflc = (bdudu = false);
			nvone = kfstl<Exception>.oacfq;
		}

		public bool hjkrl()
		{
			// && short-circuits, so bhpyt.gdbqo runs only after atxyg.gdbqo returns true; both
			// flags open only when both succeed.
			bool result = atxyg.gdbqo() && bhpyt.gdbqo();
			if (result)
			{
				biflc = (bdudu = true);
			}
			return result;
		}

		public void xofcz(Exception p0 = null)
		{
			// With an exception the send side is marked broken and p0 is kept only while
			// nvone.cwbhq holds; with null only sending stops, so aevpt and jhwvs close without
			// marking a break.
			if (p0 != null)
			{
				if (nvone.cwbhq)
				{
					nvone = (kfstl<Exception>)p0;
				}
				ttwxn = true;
			}
			bdudu = false;
		}

		public void ibpoc()
		{
			biflc = false;
		}

		public bool mcndl()
		{
			// Only a successful flytz.gdbqo closes both directions; a false result leaves the
			// flags as they were.
			bool result = flytz.gdbqo();
			if (result)
			{
				bdudu = (biflc = false);
			}
			return result;
		}

		public bool ufqmg()
		{
			return zftpl.gdbqo();
		}

		public void aevpt()
		{
			xofcz();
			ibpoc();
		}

		public bool zorfu()
		{
			bool result = suvug.gdbqo();
			return result;
		}

		public void walqq<TObject>()
		{
			// Once ykbtd has completed pdmbv, walqq and trkbh throw ObjectDisposedException named
			// after TObject.
			if (pdmbv.rwslw.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName);
			}
		}

		public void trkbh<TObject>(string p0)
		{
			if (pdmbv.rwslw.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName, p0);
			}
		}

		public void apxvs(Func<Exception, Exception> p0)
		{
			if (!bdudu)
			{
				// p0 maps the built exception, letting each caller choose what is thrown.
				throw p0(new InvalidOperationException("Could not send data. (Send) channel is invalid/disposed."));
			}
		}

		public void uuhpj(Func<Exception, Exception> p0)
		{
			if (!biflc)
			{
				throw p0(new InvalidOperationException("Could not receive data. (Receive) channel is invalid/disposed."));
			}
		}

		public void qzduq(Func<Exception, Exception> p0)
		{
			if (!bhpyt.rafix)
			{
				throw p0(new InvalidOperationException("The channel is not started. Call method Start first."));
			}
		}

		public void ykbtd()
		{
			pdmbv.nitcy(null);
		}

		public void jhwvs()
		{
			xofcz();
			// Stops sending, then completes ixmdr with 0, which completes bhqbl for anyone
			// awaiting shutdown.
			ixmdr.nitcy(0);
		}

		public override string ToString()
		{
			return buqhy.iywkt("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", inqvj, biflc, bdudu, ttwxn, nvone, hhfph.IsCompleted, suvug.rafix, bhqbl.IsCompleted, mobyd);
		}
	}
}
