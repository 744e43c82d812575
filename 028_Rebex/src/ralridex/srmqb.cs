/*
 * Helper members of a partial class that reuse a cached buffer and a cached wecby, close the data
 * channel, control channel and socket without letting close errors escape, and turn format strings
 * into calls to nnoat or wgloz. They also cancel gbcvj or nxbhr when termination starts and start
 * one of two connection paths. zonoz and qrcdh decide yes or no from dpvhj's cancellation, a dmjqt
 * flag and tcsyx checks on the error.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ralridex
{
	internal partial class srmqb : jbifq, IDisposable, zbjba, kjexp
	{
		internal vpkxu nlwjh
		{
			get
			{
				return this.nreto.qqnmj;
			}
		}

		private string ttwni(string directory, string name)
		{
			return this.cbppm.iiltt(directory, rmvpn.arrre(name, this.cbppm, this.xjzqt));
		}

		/// <summary>
		/// The buffer grows only when it is too small, so the segment can be longer than
		/// minBufferSize. For example, a cached 4096-byte buffer is returned unchanged for a
		/// request of 1024, while a request of 8192 replaces it. Bytes from earlier use may remain
		/// in it.
		/// </summary>
		private ArraySegment<byte> wtzew(int minBufferSize)
		{
			if (this.bzlbp.Count < minBufferSize)
			{
				this.bzlbp = new ArraySegment<byte>(new byte[minBufferSize]);
			}
			return this.bzlbp;
		}

		/// <summary>
		/// Creates the wecby once, then resets it with svrbg on later calls, so every caller gets
		/// the same instance.
		/// </summary>
		private wecby bsydr()
		{
			if (this.bogee == null)
			{
				this.bogee = new wecby();
			}
			else
			{
				this.bogee.svrbg();
			}
			return this.bogee;
		}

		/// <summary>
		/// Does nothing when ebasi.ninqm is set. Otherwise ommyz cancels gbcvj, and every other
		/// reason cancels nxbhr.
		/// </summary>
		private void opbzw(nryfj reason)
		{
			if (this.ebasi.ninqm)
			{
				return;
			}
			if (reason == nryfj.ommyz)
			{
				this.igtat("Admin FTPS backend initiated termination.");
				this.gbcvj.Cancel();
				return;
			}
			this.igtat("Backend data channel (abort from backend) initiated termination.");
			this.nxbhr.Cancel();
		}

		/// <summary>
		/// Cancellation of dpvhj always gives false. A null error returns kxiiz. With an error, it
		/// returns true when kxiiz is set and cvyhs matches, and the result of lnjoc otherwise.
		/// </summary>
		private bool zonoz(Exception error)
		{
			if (this.dpvhj.IsCancellationRequested)
			{
				return false;
			}
			if (error == null)
			{
				return this.dmjqt.kxiiz;
			}
			if (this.dmjqt.kxiiz && tcsyx.cvyhs(error))
			{
				return true;
			}
			return tcsyx.lnjoc(error);
		}

		/// <summary>
		/// Same decision as zonoz, but keyed on the ugdvh flag.
		/// </summary>
		private bool qrcdh(Exception error)
		{
			if (this.dpvhj.IsCancellationRequested)
			{
				return false;
			}
			if (error == null)
			{
				return this.dmjqt.ugdvh;
			}
			if (this.dmjqt.ugdvh && tcsyx.cvyhs(error))
			{
				return true;
			}
			return tcsyx.lnjoc(error);
		}

		/// <summary>
		/// Close failures are logged through tnklb rather than thrown.
		/// </summary>
		private void xdzfq(hmpih channel, bool abort)
		{
			if (channel == null)
			{
				return;
			}
			try
			{
				channel.ubjxq(abort);
			}
			catch (Exception ex)
			{
				this.tnklb("Unable to close data channel: {0}", ex, true);
			}
		}

		private void xlqla(ydpqt channel, bool abort)
		{
			if (channel == null)
			{
				return;
			}
			try
			{
				channel.ubjxq(abort);
			}
			catch (Exception ex)
			{
				this.tnklb("Unable to close control channel: {0}", ex, true);
			}
		}

		/// <summary>
		/// With keepSocket true, the field still holds the socket after it is closed. Close errors
		/// are ignored.
		/// </summary>
		private void cvnwa(bool keepSocket = false)
		{
			Socket socket;
			if ((socket = this.thvcg) == null)
			{
				return;
			}
			if (!keepSocket)
			{
				this.thvcg = null;
			}
			try
			{
				socket.Close();
			}
			catch
			{
			}
		}

		private Task qwlwu(string format, object arg0)
		{
			return this.nnoat(vnsra.slhzt(format, arg0));
		}

		private Task qaupt(string format, object arg0, object arg1)
		{
			return this.nnoat(vnsra.gadkk(format, arg0, arg1));
		}

		private Task ujmgg(string format, object arg0, object arg1, object arg2)
		{
			return this.nnoat(vnsra.hntrz(format, arg0, arg1, arg2));
		}

		private Task<bool> qcsvg(string format, object arg0)
		{
			return this.wgloz(vnsra.slhzt(format, arg0));
		}

		private Task<bool> secow()
		{
			if (tcsyx.ftsfg(this.efmhz.pugsf) && this.efmhz.pugsf.Result.fzogq != null)
			{
				return this.qcsvg("TVFS is enabled, using public handle specific to {0}", tcsyx.ffloe(this.efmhz.gcfzr));
			}
			return this.qcsvg("Server claims that it does not support the TVFS; 2Do not use:{0}", tcsyx.ffloe(this.efmhz.gcfzr));
		}

		/// <summary>
		/// Closes the socket only if the connect task has already finished. A faulted task throws
		/// on Result, and the empty catch absorbs that. Always returns null.
		/// </summary>
		private static object uflgv(Task<Socket> connectTask)
		{
			if (connectTask.IsCompleted)
			{
				try
				{
					connectTask.Result.Close();
				}
				catch
				{
				}
			}
			return null;
		}

		/// <summary>
		/// The token comes from oudvy before dispatch, and only the ujwte path receives endPoint.
		/// Any other clientType throws.
		/// </summary>
		private Task<rffgy> lchvx(ogaoi clientType, bool flag, IPEndPoint endPoint = null)
		{
			CancellationToken cancellationToken = this.oudvy();
			switch (clientType)
			{
			case ogaoi.ujwte:
				return this.fzgia(endPoint, flag, cancellationToken);
			case ogaoi.flsjw:
				return this.fjoll(flag, cancellationToken);
			default:
				throw lhhlj("Unknown cryptClientType value: {0}", Array.Empty<object>());
			}
		}
	}
}
