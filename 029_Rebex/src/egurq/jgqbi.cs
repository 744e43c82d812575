/*
 * An abstract base that holds a channel's send and receive permissions, a broken-send marker with
 * a stored exception, and the tpyxk and gthgz members that ToString reports as start, dispose and
 * shutdown state. lxnsw enables both directions, and suisn, vkvgg, uwzsa, dgmwt and evzte turn
 * them off. atvpx, ulqfc, fjyba, lvgay and mubmn throw when a required state is absent.
 */
using global::System;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Threading.Tasks;

namespace egurq
{
	internal abstract class jgqbi
	{
		/// <summary>
		/// These texts are repeated literally in atvpx, ulqfc and fjyba, so a change here must be
		/// made there too.
		/// </summary>
		public const string jfevd = "Could not send data. (Send) channel is invalid/disposed.";

		public const string auvmu = "Could not receive data. (Receive) channel is invalid/disposed.";

		public const string psldg = "The channel is not started. Call method Start first.";

		protected readonly tpyxk rmmou;

		protected readonly tpyxk jrdye;

		protected readonly tpyxk iasvf;

		protected readonly tpyxk qbsrx;

		protected readonly gthgz<object> krbbs;

		protected readonly tpyxk xaacz;

		private bool dllno;

		private bool cnkkn;

		private bool ddyiy;

		private gthgz<int> urroi;

		private kytnk<Exception> alsae;

		public bool gaavz
		{
			get
			{
				return dllno;
			}
			set
			{
				dllno = value;
			}
		}

		public bool owyxn
		{
			get
			{
				return cnkkn;
			}
			set
			{
				cnkkn = value;
			}
		}

		public bool sltxz
		{
			get
			{
				return ddyiy;
			}
			private set
			{
				ddyiy = value;
			}
		}

		public Task bwfmi => krbbs.ofcty;

		public bool wseaj => rmmou.tbfgu;

		public Task qklxr => edipo.ofcty;

		public gthgz<int> edipo
		{
			get
			{
				return urroi;
			}
			private set
			{
				urroi = value;
			}
		}

		public kytnk<Exception> rzzhy
		{
			get
			{
				return alsae;
			}
			set
			{
				alsae = value;
			}
		}

		public bool mwcuv => xaacz.tbfgu;

		protected jgqbi()
		{
			rmmou = new tpyxk();
			jrdye = new tpyxk();
			iasvf = new tpyxk();
			qbsrx = new tpyxk();
			xaacz = new tpyxk();
			krbbs = new gthgz<object>();
			edipo = new gthgz<int>();
			gaavz = (owyxn = false);
			rzzhy = kytnk<Exception>.qwhvg;
		}

		public bool lxnsw()
		{
			// Because && short-circuits, jrdye.adyum() runs only when rmmou.adyum() returned true,
			// and both must return true before send and receive are allowed.
			bool flag = rmmou.adyum() && jrdye.adyum();
			if (flag)
			{
				gaavz = (owyxn = true);
			}
			return flag;
		}

		public void suisn(Exception exception = null)
		{
			// Sending is always disabled here. A non-null exception also sets sltxz, and it is
			// stored in rzzhy only while rzzhy.aswxh is true.
			if (exception != null)
			{
				if (rzzhy.aswxh)
				{
					rzzhy = exception;
				}
				sltxz = true;
			}
			owyxn = false;
		}

		public void vkvgg()
		{
			gaavz = false;
		}

		public bool uwzsa()
		{
			bool flag = qbsrx.adyum();
			if (flag)
			{
				owyxn = (gaavz = false);
			}
			return flag;
		}

		public bool cyual()
		{
			return xaacz.adyum();
		}

		public void dgmwt()
		{
			// suisn with no argument leaves sltxz and rzzhy untouched, so this only disables both
			// directions.
			suisn();
			vkvgg();
		}

		public bool ohqsb()
		{
			return iasvf.adyum();
		}

		public void lvgay<TObject>()
		{
			// Throws for TObject once krbbs.ofcty, the task exposed as bwfmi, has completed.
			if (krbbs.ofcty.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName);
			}
		}

		public void mubmn<TObject>(string message)
		{
			if (krbbs.ofcty.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName, message);
			}
		}

		public void atvpx(Func<Exception, Exception> wrapException)
		{
			// The result of wrapException is what gets thrown, so it must not return null, or
			// throw raises a NullReferenceException instead.
			if (!owyxn)
			{
				throw wrapException(new InvalidOperationException("Could not send data. (Send) channel is invalid/disposed."));
			}
		}

		public void ulqfc(Func<Exception, Exception> wrapException)
		{
			if (!gaavz)
			{
				throw wrapException(new InvalidOperationException("Could not receive data. (Receive) channel is invalid/disposed."));
			}
		}

		public void fjyba(Func<Exception, Exception> wrapException)
		{
			// Checks jrdye, the second flag that lxnsw requires, rather than the send or receive
			// permissions.
			if (!jrdye.tbfgu)
			{
				throw wrapException(new InvalidOperationException("The channel is not started. Call method Start first."));
			}
		}

		public void chhos()
		{
			krbbs.doaek(null);
		}

		public void evzte()
		{
			// Disables sending only; receiving stays as it was before edipo is signalled with 0.
			suisn();
			edipo.doaek(0);
		}

		public override string ToString()
		{
			// The nine values follow the order of the placeholders, so adding one means changing
			// both the format text and the array size.
			return dlxpd.lpxwp("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", new object[9] { wseaj, gaavz, owyxn, sltxz, rzzhy, bwfmi.IsCompleted, iasvf.tbfgu, qklxr.IsCompleted, mwcuv });
		}
	}
}
