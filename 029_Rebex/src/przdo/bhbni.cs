/*
 * Holds a request with an optional context, plus the entries and mode read from that context and a
 * byte buffer for the result. Either the constructor or the parameterless factory followed by
 * hpqir sets an instance up, and hpqir also stores a completion owner. Release happens in ainhi,
 * which frees the context first and frees the request item and buffer only when ovcec.qnivo holds.
 */
using System;
using rhejw;
using System.Threading;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Net.Security;
using Rebex;

namespace przdo
{
	internal class bhbni : zdsvb, owfpr, dkiib
	{
		private krgyz<yhxoa> contextOption;

		private oqkxd<bhbni> owner;

		/// <summary>
		/// Read by ebvft to choose which context value to dispose; volatile makes the write in
		/// qqfag visible across threads.
		/// </summary>
		private volatile bool transferred;

		private krgyz<nksrf> entries;

		private jokxq mode;

		private ArrayView<byte> resultBuffer;

		private eclpi currentRequest;

		public emyfj epvni => xnwmw.dxiwb;

		public krgyz<object> jafvu => xnwmw.yixsv;

		public krgyz<nksrf> cfjtz
		{
			get
			{
				return entries;
			}
			private set
			{
				entries = value;
			}
		}

		public jokxq pjncp
		{
			get
			{
				return mode;
			}
			private set
			{
				mode = value;
			}
		}

		public ArrayView<byte> svrmr
		{
			get
			{
				return resultBuffer;
			}
			private set
			{
				resultBuffer = value;
			}
		}

		public eclpi xnwmw
		{
			get
			{
				return currentRequest;
			}
			private set
			{
				currentRequest = value;
			}
		}

		public bhbni(eclpi request, int flags, long timeout, krgyz<yhxoa> context, afmuv<int> count, CancellationToken cancellationToken, CancellationTokenSource cancellationSource, int exitWaitTimeout)
			: base(ekdns.avkgp, request.colnf, count, flags, timeout, cancellationToken, cancellationSource, exitWaitTimeout)
		{
			hpqir(request, flags, timeout, context, count, cancellationToken, cancellationSource, exitWaitTimeout, null);
		}

		public void hpqir(eclpi request, int flags, long timeout, krgyz<yhxoa> context, afmuv<int> count, CancellationToken cancellationToken, CancellationTokenSource cancellationSource, int exitWaitTimeout, oqkxd<bhbni> completion)
		{
			moabc(ekdns.avkgp, request.colnf, count, flags, timeout, cancellationToken, cancellationSource, exitWaitTimeout);
			if (request == null)
			{
				throw new ArgumentNullException(global::gp.he(43613));
			}
			xnwmw = request;
			contextOption = context;
			// Without a context, entries and mode fall back to the static krgyz<nksrf>.snfsr and
			// qizqo.sbbpx.
			if (context.wopni)
			{
				yhxoa value = context.zqxrh();
				cfjtz = value.jmuan;
				pjncp = value.vsrxl;
			}
			else
			{
				cfjtz = krgyz<nksrf>.snfsr;
				pjncp = qizqo.sbbpx;
			}
			// Cleared here so that an instance set up again through hpqir starts untransferred.
			transferred = false;
			owner = completion;
		}

		public virtual void ebvft()
		{
			krgyz<yhxoa> option = contextOption;
			if (option.ufeas)
			{
				return;
			}
			yhxoa value = option.zqxrh();
			// A context value with tkoqi set is not disposed here.
			if (value.tkoqi)
			{
				return;
			}
			// After qqfag, the value returned by yktcm is disposed instead of the stored one.
			if (transferred)
			{
				value = value.yktcm();
			}
			value.Dispose();
		}

		public virtual bhbni vpfpq(ArrayView<byte> buffer)
		{
			svrmr = buffer;
			return this;
		}

		public virtual void qqfag()
		{
			transferred = true;
		}

		protected override void ainhi()
		{
			ebvft();
			if (!ovcec.qnivo)
			{
				return;
			}
			emyfj epvni = this.epvni;
			// The request's yixsv item, if present, is disposed as brsti only when epvni's byte
			// value is 22.
			if ((byte)epvni == 22)
			{
				krgyz<object> items = xnwmw.yixsv;
				if (items.wopni)
				{
					items = xnwmw.yixsv;
					(items.zqxrh() as brsti).Dispose();
				}
			}
			rhbov.senhn(svrmr);
			vpkrc();
		}

		protected override void whakt()
		{
			// Drops the buffer reference without passing it to rhbov.senhn, unlike ainhi.
			svrmr = ArrayView<byte>.Empty;
		}

		Task dkiib.deujq(fapns handler)
		{
			return handler.wnnsh(this);
		}

		bhbni owfpr.yxrck => this;

		int owfpr.yzgqh => cjyze.Length;

		/// <summary>
		/// Fields stay unset until hpqir is called on the returned instance.
		/// </summary>
		public static bhbni adehc()
		{
			return new bhbni();
		}

		protected bhbni()
		{
		}
	}
}
