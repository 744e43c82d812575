/*
 * Wraps a lower transport layer in a channel whose reads, writes, shutdown and disposal go through
 * a data flow that a factory builds during construction. That data flow supplies a writer, a
 * reader and a handshake controller. Every read and write first waits for the handshake task
 * (qqrps, also exposed as ewimi), so a failed handshake surfaces on the caller's read or write.
 * Shutdown closes the writer and then the lower layer. Disposal runs shutdown, then disposes the
 * data flow and then the lower layer.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace ntcst
{
	internal class kgrtz : mmasp, kbhjd, yygpu, kdind, IDisposable, IAsyncDisposable, xrnax, mnaup, iipkb, xtvvd
	{
		private const string ChannelName = "Tls13Channel";

		/// <summary>
		/// Shared by all instances and advanced only through Interlocked.Increment in
		/// NextChannelId, so concurrently built channels get distinct ids. The first channel gets
		/// 1.
		/// </summary>
		private static int instanceCounter;

		private readonly itbke dataFlowEntryNodesFactory;

		private readonly vagid channelSettings;

		private readonly int channelId;

		private readonly auegz logger;

		private readonly kbhjd lowerLayer;

		/// <summary>
		/// Captured once in the constructor. It is empty when the lower layer does not implement
		/// xtvvd. ActiveLayer uses it only while the handshake is pending.
		/// </summary>
		[owggc]
		private bzxfe<xtvvd> lowerLayerCandidate;

		/// <summary>
		/// Holds the data-flow reader as xtvvd, or empty if the reader does not implement it.
		/// ActiveLayer uses it once the handshake has completed.
		/// </summary>
		[owggc]
		private bzxfe<xtvvd> dataFlowCandidate;

		private bool disposed;

		private xgaep handshakeController;

		private mnaup dataReader;

		private yygpu dataWriter;

		private augbx tlsDataFlow;

		public string bgelv => "Tls13Channel";

		public int ffjzf => channelId;

		public kbhjd qvvsr => lowerLayer;

		public Task ewimi => handshakeController.qqrps;

		public Task<hawzx> ccnmt => handshakeController.aoeus();

		/// <summary>
		/// Takes the value from the lower layer when that layer implements iipkb. LowerLayerInfo
		/// returns an empty result otherwise.
		/// </summary>
		bzxfe<iohti> iipkb.lazln => gvnxf.mqgsu(gvnxf.uizua(LowerLayerInfo(), (iipkb info) => info.lazln));

		bzxfe<Socket> iipkb.fwsak => gvnxf.mqgsu(gvnxf.uizua(LowerLayerInfo(), (iipkb info) => info.fwsak));

		public kgrtz(kbhjd lowerLayer, itbke dataFlowEntryNodesFactory, vagid channelSettings)
			: this(lowerLayer, dataFlowEntryNodesFactory, usual.ojqzg, channelSettings)
		{
		}

		public kgrtz(kbhjd lowerLayer, itbke dataFlowEntryNodesFactory, auegz logger, vagid channelSettings)
		{
			if (lowerLayer == null)
			{
				throw new ArgumentNullException("lowerLayer");
			}
			if (dataFlowEntryNodesFactory == null)
			{
				throw new ArgumentNullException("dataFlowEntryNodesFactory");
			}
			if (channelSettings == null)
			{
				throw new ArgumentNullException("channelSettings");
			}
			channelId = NextChannelId();
			this.lowerLayer = lowerLayer;
			this.dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
			this.channelSettings = channelSettings;
			// A null logger falls back to the same default logger that the shorter constructor
			// passes.
			auegz effectiveLogger = logger;
			if ((object)logger == null)
			{
				effectiveLogger = usual.ojqzg;
			}
			this.logger = effectiveLogger;
			// This must run before DataReaderAsXtvvd, which reads dataReader. Called earlier,
			// dataReader would still be null and the data-flow candidate would be empty.
			InitializeDataFlow(lowerLayer);
			dataFlowCandidate = DataReaderAsXtvvd();
			lowerLayerCandidate = LowerLayerAsXtvvd();
			disposed = false;
		}

		public virtual Task<ndpoi<yihfx>> ovjrb(sujdp request)
		{
			return handshakeController.slrqr(request);
		}

		public Task fhofv()
		{
			return handshakeController.taili();
		}

		public Task<int> zonlx(xoyxf target)
		{
			return ReadCore();
			async Task<int> ReadCore()
			{
				// Awaiting the handshake task rethrows its failure or cancellation here, so the
				// reader is never reached after a failed handshake.
				await handshakeController.qqrps.ConfigureAwait(continueOnCapturedContext: false);
				return await dataReader.zonlx(target).ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		public Task<int> lbdls(xoyxf target, TimeSpan timeout)
		{
			return ReadCore();
			async Task<int> ReadCore()
			{
				await handshakeController.qqrps.ConfigureAwait(continueOnCapturedContext: false);
				return await dataReader.lbdls(target, timeout).ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		public virtual Task<int> rbirh(ArraySegment<byte> buffer)
		{
			// While the handshake is pending, the read is deferred to an async wrapper. Once it
			// has completed, the task is passed to crnfj.xfuda and the reader is called directly,
			// which avoids an extra async state machine.
			if (!handshakeController.qqrps.IsCompleted)
			{
				return ReadAfterHandshakeAsync(buffer);
			}
			crnfj.xfuda(handshakeController.qqrps);
			return ((xrnax)dataReader).rbirh(buffer);
		}

		public virtual Task<int> uwunt(ArraySegment<byte> buffer)
		{
			if (!handshakeController.qqrps.IsCompleted)
			{
				return WriteAfterHandshakeAsync(buffer);
			}
			crnfj.xfuda(handshakeController.qqrps);
			return dataWriter.uwunt(buffer);
		}

		public virtual Task wbixh()
		{
			return ShutdownCore();
			// Each step catches and logs its own exception. A failing writer shutdown therefore
			// still lets the lower layer be shut down.
			async Task ShutdownCore()
			{
				logger.clcjn(wktdp.Verbose, "TLS", "Tls13Channel - shutting down.");
				try
				{
					await dataWriter.wbixh().ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex)
				{
					logger.clcjn(wktdp.Verbose, "TLS", ex.ToString());
				}
				try
				{
					logger.clcjn(wktdp.Verbose, "TLS", "Tls13Channel - shutting down lower layer.");
					await ((yygpu)lowerLayer).wbixh().ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex2)
				{
					logger.clcjn(wktdp.Verbose, "TLS", ex2.ToString());
				}
			}
		}

		public virtual void Dispose()
		{
			// Blocks the calling thread until asynchronous disposal finishes.
			DisposeAsync().AsTask().Wait();
		}

		public virtual ValueTask DisposeAsync()
		{
			return DisposeCore();
			async ValueTask DisposeCore()
			{
				// Repeated calls return at once. The flag is set in the finally block, so even a
				// disposal that threw is not retried.
				if (disposed)
				{
					return;
				}
				try
				{
					try
					{
						// Shutdown runs first so pending output is closed before the data flow and
						// lower layer are disposed. Exceptions escaping it reach the outer catch
						// and skip both disposals.
						await wbixh().ConfigureAwait(continueOnCapturedContext: false);
						try
						{
							logger.clcjn(wktdp.Verbose, "TLS", "Tls13Channel - Disposing tlsDataFlow.");
							await tlsDataFlow.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
						}
						catch (Exception ex)
						{
							logger.clcjn(wktdp.Verbose, "TLS", ex.ToString());
						}
						try
						{
							logger.clcjn(wktdp.Verbose, "TLS", "Tls13Channel - Disposing LowerLayer.");
							await ((IAsyncDisposable)lowerLayer).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
						}
						catch (Exception ex2)
						{
							logger.clcjn(wktdp.Verbose, "TLS", ex2.ToString());
						}
					}
					catch (Exception ex3)
					{
						suqze.ztqke(logger, wktdp.Verbose, "TLS", "Tls13Channel - Exception while disposing LowerLayer: {0}", ex3);
					}
				}
				finally
				{
					disposed = true;
				}
			}
		}

		Task<int> xtvvd.lhtvn()
		{
			return QueryCore();
			async Task<int> QueryCore()
			{
				// The query goes to the lower layer during the handshake and to the data-flow
				// reader afterwards.
				return await ActiveLayer().lhtvn().ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		/// <summary>
		/// Calls to this method are removed from builds without DEBUG defined. In DEBUG builds, a
		/// disposed channel passes its runtime type to rdrkr.mhucl.
		/// </summary>
		[Conditional("DEBUG")]
		protected void updwn()
		{
			if (disposed)
			{
				rdrkr.mhucl(GetType());
			}
		}

		private static int NextChannelId()
		{
			return Interlocked.Increment(ref instanceCounter);
		}

		private void InitializeDataFlow(kbhjd layer)
		{
			// The channel id and logger passed here are the values set just before in the
			// constructor, so the data flow sees the same id.
			tlsDataFlow = dataFlowEntryNodesFactory.ntteo(layer, ffjzf, logger, channelSettings);
			dataWriter = tlsDataFlow.fjics;
			dataReader = tlsDataFlow.krdre;
			handshakeController = tlsDataFlow.dkmkx;
		}

		private bzxfe<iipkb> LowerLayerInfo()
		{
			iipkb info = lowerLayer as iipkb;
			if (info != null)
			{
				return yqzam.wtdrc(info);
			}
			return bzxfe<iipkb>.zgvqo;
		}

		private xtvvd ActiveLayer()
		{
			// The choice is made on each call, so a query started just before the handshake
			// completes can still reach the lower layer.
			if (!ewimi.IsCompleted)
			{
				return lowerLayerCandidate.vwnxt(ddksf.kofoy);
			}
			return dataFlowCandidate.vwnxt(ddksf.kofoy);
		}

		private bzxfe<xtvvd> LowerLayerAsXtvvd()
		{
			xtvvd layer = lowerLayer as xtvvd;
			if (layer != null)
			{
				return yqzam.wtdrc(layer);
			}
			return bzxfe<xtvvd>.zgvqo;
		}

		private bzxfe<xtvvd> DataReaderAsXtvvd()
		{
			xtvvd layer = dataReader as xtvvd;
			if (layer != null)
			{
				return yqzam.wtdrc(layer);
			}
			return bzxfe<xtvvd>.zgvqo;
		}

		/// <summary>
		/// Used by rbirh only while the handshake is still pending. It awaits the handshake and
		/// then reads through the xrnax view of the reader.
		/// </summary>
		private Task<int> ReadAfterHandshakeAsync(ArraySegment<byte> buffer)
		{
			return ReadCore();
			async Task<int> ReadCore()
			{
				await handshakeController.qqrps.ConfigureAwait(continueOnCapturedContext: false);
				return await ((xrnax)dataReader).rbirh(buffer).ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		private Task<int> WriteAfterHandshakeAsync(ArraySegment<byte> buffer)
		{
			return WriteCore();
			// Same pattern as the read wrapper: the write waits for the handshake and returns the
			// writer's result.
			async Task<int> WriteCore()
			{
				await handshakeController.qqrps.ConfigureAwait(continueOnCapturedContext: false);
				return await dataWriter.uwunt(buffer).ConfigureAwait(continueOnCapturedContext: false);
			}
		}
	}
}
