/*
 * Multiplexes channels and global requests over one connection held in qljgy. Outgoing opens and
 * global requests each park a ctlfm result source. fqnfn later completes that source when the
 * matching reply packet arrives, routes channel packets to their tvznf by channel id, and answers
 * or rejects requests that the peer starts. lgjzg runs CancelPending, which retires every parked
 * source so that no awaiting caller is left waiting.
 */
namespace tvxml
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class yhtci : xwdxx
	{
		private readonly object syncRoot;
		/// <summary>
		/// Keyed by the local channel id from ozyyl. Set to null only by CancelPending, after which
		/// qftpo refuses new opens.
		/// </summary>
		private Dictionary<int, Tuple<ptoxz, ctlfm<tvznf>>> pendingOpens;
		/// <summary>
		/// At most one global request is outstanding, because lxewv throws while this is set.
		/// </summary>
		private ctlfm<bcvii> pendingGlobalRequest;
		public yhtci() : base(null!, null!)
		{
			this.syncRoot = new object();
			this.pendingOpens = new Dictionary<int, Tuple<ptoxz, ctlfm<tvznf>>>();
		}

		protected override ValueTask lgjzg()
		{
			// Pending sources are released before base.lgjzg runs.
			this.CancelPending();
			return base.lgjzg();
		}

		private void CancelPending()
		{
			Dictionary<int, Tuple<ptoxz, ctlfm<tvznf>>>? dict = this.pendingOpens;
			if (dict != null)
			{
				lock (this.syncRoot)
				{
					// The swap to null happens only if the field still holds dict, so exactly one
					// concurrent caller gets the dictionary and the others see null and return.
					dict = Interlocked.CompareExchange(ref this.pendingOpens, null!, dict);
				}
				if (ReferenceEquals(dict, null))
				{
					return;
				}

				// The loop runs outside the lock because qftpo can no longer add entries once the
				// field is null.
				foreach (Tuple<ptoxz, ctlfm<tvznf>> source in dict.Values)
				{
					source.Item2.bkunn();
				}

				dict.Clear();
				ctlfm<bcvii>? task = this.pendingGlobalRequest;
				if (!ReferenceEquals(task, null))
				{
					this.pendingGlobalRequest = null;
					task.bkunn();
				}
			}
		}

		public async Task<T> qftpo<T>(Func<int, ptoxz> createOpen, Func<tvznf, ptoxz, T> createResult)
		{
			int channelId = this.ozyyl();
			// createOpen receives the new local id so the packet it builds refers to it;
			// createResult later combines the confirmed channel with this same packet.
			ptoxz open = createOpen(channelId);
			this.qljgy.yvguk(fqkvi.tuomw, "Opening channel '{0}' (initial window size: {1}, max packet size: {2}).", open.sqmsv, open.mbnvd, open.xvgbf);
			ctlfm<tvznf> source = new ctlfm<tvznf>();
			Tuple<ptoxz, ctlfm<tvznf>> entry = new Tuple<ptoxz, ctlfm<tvznf>>(open, source);
			// Registration happens before the packet is sent so that a reply arriving at once
			// finds its entry in fqnfn.
			lock (this.syncRoot)
			{
				if (ReferenceEquals(this.pendingOpens, null))
				{
					throw new svfwb(true, mewtz.bynwr, "The connection was closed by the server.");
				}

				this.pendingOpens.Add(channelId, entry);
			}

			try
			{
				await this.qljgy.soaig(open).ConfigureAwait(false);
				tvznf channel = await source.oywjz.ConfigureAwait(false);
				return createResult(channel, open);
			}
			catch (TaskCanceledException)
			{
				throw new svfwb(true, mewtz.bynwr, "The connection was closed by the server.");
			}
		}

		public async Task<bcvii> lxewv(pwtld request)
		{
			if (!ReferenceEquals(this.pendingGlobalRequest, null))
			{
				throw new InvalidOperationException("Another global request is pending.");
			}

			ctlfm<bcvii> source = new ctlfm<bcvii>();
			this.pendingGlobalRequest = source;
			try
			{
				await this.qljgy.soaig(request).ConfigureAwait(false);
				// A failure reply completes the source with null, so null here means the peer
				// refused the request.
				bcvii reply = await source.oywjz.ConfigureAwait(false);
				this.pendingGlobalRequest = null;
				return reply;
			}
			catch (TaskCanceledException)
			{
				throw new svfwb(true, mewtz.bynwr, "The connection was closed by the server.");
			}
		}

		/// <summary>
		/// Accepts an incoming open. It pairs the peer's id (open.xzeue) with a new local id and
		/// registers the channel before sending, so packets that follow the confirmation are
		/// routed. If soaig throws, confirmed stays false and rezif frees the id before the
		/// exception propagates.
		/// </summary>
		protected async ValueTask<tvznf> iwkeh(ptoxz open, uint windowSize, uint maxPacketSize)
		{
			this.qljgy.ybwed(fqkvi.tuomw, "Creating channel {0}.", open.xzeue);
			int channelId = this.ozyyl();
			bool confirmed = false;
			try
			{
				yyyar confirmation = new yyyar(open.xzeue, channelId, windowSize, maxPacketSize);
				tvznf channel = new tvznf(this.qljgy, this, open, confirmation, false);
				this.pxmmz(channelId, channel);
				await this.qljgy.soaig(confirmation).ConfigureAwait(false);
				confirmed = true;
				return channel;
			}
			finally
			{
				if (!confirmed)
				{
					this.rezif(channelId);
				}
			}
		}

		protected async ValueTask ffift(ptoxz open, SSH_OPEN_RESULT reason, string description)
		{
			qzyvx refusal = new qzyvx(open.xzeue, reason, description);
			await this.qljgy.soaig(refusal).ConfigureAwait(false);
		}

		/// <summary>
		/// By default every incoming open is refused as administratively prohibited.
		/// </summary>
		protected virtual ValueTask bcaaz(ptoxz open)
		{
			return this.ffift(open, SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED, "Request rejected.");
		}

		protected internal override void haoxs(bnfny value)
		{
			base.haoxs(value);
		}
		#pragma warning disable IDE0011, CA1502, CA1061

		protected internal override ValueTask fqnfn(cybtr packetType, hkhsh reader, int length)
		{
			switch (packetType)
			{
				case cybtr.ugsua:
				{
					pwtld request = new pwtld(reader);
					// When cxbed is set, the request is answered with an urcgm packet; otherwise
					// it is dropped without a reply.
					if (request.cxbed)
					{
						urcgm failure = new urcgm();
						return qljgy.soaig(failure);
					}
					else
					{
						return hcrrp.wvwpo;
					}
				}

				case cybtr.gddjs:
				{
					if (ReferenceEquals(this.pendingGlobalRequest, null))
					{
						throw new svfwb(true, mewtz.tccty, "Received unexpected SSH_MSG_REQUEST_SUCCESS packet.");
					}

					bcvii success = new bcvii(reader);
					this.pendingGlobalRequest.itada(success);
					return hcrrp.wvwpo;
				}

				case cybtr.ebryi:
				{
					if (ReferenceEquals(this.pendingGlobalRequest, null))
					{
						throw new svfwb(true, mewtz.tccty, "Received unexpected SSH_MSG_REQUEST_FAILURE packet.");
					}

					// The body is parsed only for validation; the value is discarded.
					new urcgm(reader);
					this.pendingGlobalRequest.itada(null!);
					return hcrrp.wvwpo;
				}

				case cybtr.ayvxi:
				{
					yyyar confirmation = new yyyar(reader);
					int channelId = confirmation.svlyd;
					// nmucf must know the id but hold no channel yet. That is the state of a slot
					// reserved by ozyyl in qftpo. An unknown id or an already active channel is a
					// protocol error.
					if (!this.nmucf(channelId, out tvznf? channel))
					{
						throw new svfwb(true, mewtz.tccty, shyef.ycwsu("Received packed {0} for channel {1} that does not exist.", crlaa.bnsqr(packetType), channelId)).aimos();
					}

					if (!ReferenceEquals(channel, null))
					{
						throw new svfwb(true, mewtz.tccty, shyef.sbrqz("Channel {0} is already active.", channelId));
					}

					Tuple<ptoxz, ctlfm<tvznf>> pending;
					lock (this.syncRoot)
					{
						pending = this.pendingOpens[channelId];
						this.pendingOpens.Remove(channelId);
					}

					channel = new tvznf(this.qljgy, this, pending.Item1, confirmation, true);
					this.pxmmz(channelId, channel);
					pending.Item2.agzwc(channel);
					return hcrrp.wvwpo;
				}

				case cybtr.rqgyh:
				{
					qzyvx refusal = new qzyvx(reader);
					int channelId = refusal.wnsaw;
					if (!this.nmucf(channelId, out tvznf? channel))
					{
						throw new svfwb(true, mewtz.tccty, shyef.ycwsu("Received packed {0} for channel {1} that does not exist.", crlaa.bnsqr(packetType), channelId)).aimos();
					}

					if (!ReferenceEquals(channel, null))
					{
						throw new svfwb(true, mewtz.tccty, shyef.sbrqz("Channel {0} is already active.", channelId));
					}

					// The reserved id is freed before the waiting qftpo caller is failed with the
					// refusal text.
					this.rezif(channelId);
					Tuple<ptoxz, ctlfm<tvznf>> pending;
					lock (this.syncRoot)
					{
						pending = this.pendingOpens[channelId];
						this.pendingOpens.Remove(channelId);
					}

					pending.Item2.demsp(new svfwb(false, mewtz.tccty, refusal.ToString()));
					return hcrrp.wvwpo;
				}

				case cybtr.navdx:
				{
					ptoxz open = new ptoxz(reader);
					return this.bcaaz(open);
				}
				case cybtr.sazbu:
				case cybtr.gnxxu:
				case cybtr.hfuvo:
				case cybtr.evrkt:
				case cybtr.hryqv:
				case cybtr.yuxew:
				case cybtr.btsov:
				case cybtr.xzppl:
				{
					int channelId;

					try
					{
						channelId = reader.wjrrb();
					}
					catch (ajvly error)
					{
						throw new svfwb(false, mewtz.tccty, shyef.sbrqz("Error while parsing channel packet {0}.", crlaa.bnsqr(packetType)), error);
					}

					// The return value is ignored, because a null channel covers both an unknown
					// id and an unconfirmed one.
					this.nmucf(channelId, out tvznf? channel);
					if (ReferenceEquals(channel, null))
					{
						throw new svfwb(true, mewtz.tccty,
							shyef.ycwsu("Received packed {0} for channel {1} that does not exist.", crlaa.bnsqr(packetType), channelId)).aimos();
					}

					ValueTask processing = channel.rthkm(packetType, reader, length);
					// A successful synchronous completion returns the shared hcrrp.wvwpo. An hryqv
					// packet, or work still running, cancelled or faulted, always goes through
					// scxkn.
					if (packetType != cybtr.hryqv && processing.IsCompleted && !processing.IsCanceled && !processing.IsFaulted)
					{
						return hcrrp.wvwpo;
					}

					return this.scxkn(processing, packetType, channelId);
				}
				default:
				{
					throw new svfwb(true, mewtz.tccty, shyef.sbrqz("Received unknown packet {0}.", packetType));
				}
			}
		}

		#pragma warning restore IDE0011, CA1502, CA1061
	}
}
