/*
 * Reads incoming TLS records off a receive channel, deserializes and validates them, and
 * serializes outgoing records. hyulu.dmsdv builds a reader that returns one header-plus-body
 * buffer per call. gweax.paset turns those bytes into a dxkny, carrying a kwhsr flag from call to
 * call. fwgxn.ozulq then checks each record against the handshake state and the record before it.
 * njmse.qmxhe serializes outgoing requests, using cfzyt.zddng to pick the vgdns value. The vxybu
 * context links the stages: the reader resets its yrxkp, and the deserializer hands each decoded
 * record to iwkfj.
 */
using System;
using Rebex;
using Rebex.Net.Tls13;

namespace idwzl
{
	/// <summary>
	/// Each read returns one whole record (5-byte header plus body) as a buffer, or a failure.
	/// </summary>
	internal static class hyulu
	{
		private const int RecordHeaderLength = 5;

		/// <summary>
		/// 16384 + 256 = 16640, the largest body the read buffer leaves room for after the header.
		/// </summary>
		public const int bmotu = (1 << 14) + 256;

		/// <summary>
		/// Bytes 3-4 of the header hold the body length big-endian, so 0x40,0x00 gives 16384.
		/// </summary>
		private const int LengthHighIndex = 3;

		private const int LengthLowIndex = 4;

		/// <summary>
		/// Bytes 1-2 hold the version, combined the same way; byte 0 is not read here.
		/// </summary>
		private const int VersionHighIndex = 1;

		private const int VersionLowIndex = 2;

		/// <summary>
		/// The returned delegate picks the async or the plain read path on its first call and keeps
		/// that choice for the channel's lifetime.
		/// </summary>
		public static Func<vxybu, kxmub, xaiez, uybxl<elrzj<kxmub, pkmnu<supgy<byte>>>>> dmsdv(yvszf receiveChannel)
		{
			if (receiveChannel == null)
			{
				throw new ArgumentNullException("receiveChannel");
			}
			// Assigned null first so the anonymous method below can capture and overwrite its own
			// variable.
			Func<vxybu, kxmub, xaiez, uybxl<elrzj<kxmub, pkmnu<supgy<byte>>>>> receive = null;
			receive = delegate(vxybu context, kxmub data, xaiez schedulers)
			{
				oigjf asyncChannel = null;
				// An oigjf is looked for only when erubu.vlcdz is set: first through ylrok.thmtl,
				// then by casting the channel itself.
				if (erubu.vlcdz)
				{
					ylrok provider = receiveChannel as ylrok;
					if (provider != null)
					{
						asyncChannel = provider.thmtl<oigjf>();
					}
					if (asyncChannel == null)
					{
						asyncChannel = receiveChannel as oigjf;
					}
				}
				// Later calls skip this selection and go straight to wsrar or mwfxg with the kxmub
				// they are given.
				receive = asyncChannel == null
					? new Func<vxybu, kxmub, xaiez, uybxl<elrzj<kxmub, pkmnu<supgy<byte>>>>>(mwfxg)
					: new Func<vxybu, kxmub, xaiez, uybxl<elrzj<kxmub, pkmnu<supgy<byte>>>>>(wsrar);
				// The first call ignores the incoming data and builds a fresh kxmub with xlkje
				// false, so the first record's version is checked.
				return receive(context, new kxmub(receiveChannel, asyncChannel, false), schedulers);
			};
			// Every call, including the first, is passed to fovsm.gcopq along with context.vtdfd
			// and context.avsdx.
			return new Func<vxybu, kxmub, xaiez, uybxl<elrzj<kxmub, pkmnu<supgy<byte>>>>>(delegate(vxybu context, kxmub data, xaiez schedulers)
			{
				return fovsm.gcopq<elrzj<kxmub, pkmnu<supgy<byte>>>>(receive(context, data, schedulers), context.vtdfd, context.avsdx);
			});
		}

		/// <summary>
		/// Reads through the oigjf in data.tjunj; the header and body share one buffer, so the
		/// result is contiguous.
		/// </summary>
		private static async uybxl<elrzj<kxmub, pkmnu<supgy<byte>>>> wsrar(vxybu context, kxmub data, xaiez schedulers)
		{
			int remaining = RecordHeaderLength;
			bool readingHeader = true;
			// The buffer holds the header plus bmotu (16640) bytes, so a header plus a body whose
			// length passes yviha.obmza has to fit in it; the length check below is what keeps the
			// body window in bounds.
			int size = RecordHeaderLength + bmotu;
			supgy<byte> buffer = lpujd.tgfmc<byte>(ypeop<byte>.nzlwx.vabsu(size), 0, size);
			int received = 0;
			supgy<byte> window = buffer.jzetw(0, remaining);
			oigjf receiver = data.tjunj;
			while (remaining > 0)
			{
				// A read may return fewer bytes than the window asks for; the loop keeps reading
				// until remaining reaches zero.
				int count = await receiver.thnqd((ArraySegment<byte>)window);
				received += count;
				remaining -= count;
				// Zero bytes means the channel closed mid-record; the returned default kxmub has
				// kuyhb false.
				if (count == 0)
				{
					ohuvg error = new ohuvg(gfueo.mfrbu<hmyfa>(), (kfstl<Exception>)new Tls13ReceiveChannelClosedException(), true);
					return tczsc.ogklw<pkmnu<supgy<byte>>, kxmub>(default(kxmub), ufkpb.bykod<supgy<byte>>(error));
				}
				window = window.zegii(count);
				if (readingHeader && remaining == 0)
				{
					readingHeader = false;
					// xlkje is set to true after the first header, so the version bytes are
					// checked once per chain of kxmub values.
					if (!data.xlkje)
					{
						data = new kxmub(data.klbyv, data.tjunj, true);
						vgdns version = (vgdns)(ushort)(buffer[VersionHighIndex] << 8 | buffer[VersionLowIndex]);
						if (!bjusw.laqiu(version))
						{
							pkmnu<supgy<byte>> failure = szyae(buffer);
							return tczsc.ogklw<pkmnu<supgy<byte>>, kxmub>(data, failure);
						}
					}
					ushort length = (ushort)(buffer[LengthHighIndex] << 8 | buffer[LengthLowIndex]);
					if (!yviha.obmza(length))
					{
						// Leaving here returns only the five header bytes, since received is still
						// 5.
						break;
					}
					// With a length of 256 and received at 5, the window covers bytes 5..260 and
					// the loop ends with received at 261.
					remaining = length;
					window = buffer.jzetw(received, remaining);
				}
			}
			// yrxkp is reset after every full record; khtlh reads it.
			context.yrxkp = 0;
			pkmnu<supgy<byte>> result = ufkpb.sczge<supgy<byte>>(buffer.jzetw(0, received));
			return tczsc.ogklw<pkmnu<supgy<byte>>, kxmub>(data, result);
		}

		/// <summary>
		/// Same framing as wsrar, but reads through the yvszf in data.klbyv, awaiting sphyy via
		/// cibgh.gkcfi.
		/// </summary>
		private static async uybxl<elrzj<kxmub, pkmnu<supgy<byte>>>> mwfxg(vxybu context, kxmub data, xaiez schedulers)
		{
			int remaining = RecordHeaderLength;
			bool readingHeader = true;
			int size = RecordHeaderLength + bmotu;
			supgy<byte> buffer = lpujd.tgfmc<byte>(ypeop<byte>.nzlwx.vabsu(size), 0, size);
			int received = 0;
			supgy<byte> window = buffer.jzetw(0, remaining);
			while (remaining > 0)
			{
				int count = await cibgh.gkcfi<int>(data.klbyv.sphyy((ArraySegment<byte>)window), false);
				received += count;
				remaining -= count;
				if (count == 0)
				{
					ohuvg error = new ohuvg(gfueo.mfrbu<hmyfa>(), (kfstl<Exception>)new Tls13ReceiveChannelClosedException(), true);
					return tczsc.ogklw<pkmnu<supgy<byte>>, kxmub>(default(kxmub), ufkpb.bykod<supgy<byte>>(error));
				}
				window = window.zegii(count);
				if (readingHeader && remaining == 0)
				{
					readingHeader = false;
					if (!data.xlkje)
					{
						data = new kxmub(data.klbyv, data.tjunj, true);
						vgdns version = (vgdns)(ushort)(buffer[VersionHighIndex] << 8 | buffer[VersionLowIndex]);
						if (!bjusw.laqiu(version))
						{
							pkmnu<supgy<byte>> failure = szyae(buffer);
							return tczsc.ogklw<pkmnu<supgy<byte>>, kxmub>(data, failure);
						}
					}
					ushort length = (ushort)(buffer[LengthHighIndex] << 8 | buffer[LengthLowIndex]);
					if (!yviha.obmza(length))
					{
						break;
					}
					remaining = length;
					window = buffer.jzetw(received, remaining);
				}
			}
			context.yrxkp = 0;
			pkmnu<supgy<byte>> result = ufkpb.sczge<supgy<byte>>(buffer.jzetw(0, received));
			return tczsc.ogklw<pkmnu<supgy<byte>>, kxmub>(data, result);
		}

		/// <summary>
		/// True when the context task has retux set, when yrxkp is positive, or when kstmv is
		/// false.
		/// </summary>
		public static bool khtlh(pkmnu<vxybu> contextTask, xaiez schedulers)
		{
			return contextTask.retux || contextTask.vmzwh.yrxkp > 0 || !contextTask.vmzwh.kstmv;
		}

		/// <summary>
		/// Builds the unsupported-version failure from the buffer that holds the record header.
		/// </summary>
		private static pkmnu<supgy<byte>> szyae(supgy<byte> second)
		{
			ohuvg tls13Version = ohuvg.xrock("Client is trying to use a version of TLS/SSL protocol that is not supported by the server.", fjxam.takfe, null);
			// The first delegate casts the exception to TlsException and passes the header's first
			// four bytes (offset 0, count 4) to xblky.
			tls13Version.jvkjj.vhfas(delegate(Exception exception)
			{
				((Rebex.Net.TlsException)exception).xblky(second.xysmw(), 0, 4);
			}, delegate
			{
			});
			return (pkmnu<supgy<byte>>)tls13Version;
		}

		/// <summary>
		/// Read state carried between calls: the two channel views, plus whether the version check
		/// has been done.
		/// </summary>
		internal struct kxmub
		{
			[oasrs]
			public bool kuyhb;

			[oasrs]
			public oigjf tjunj;

			[oasrs]
			public yvszf klbyv;

			[oasrs]
			public bool xlkje;

			public kxmub(yvszf receiveChannel, oigjf async, bool allowVersionNegotiation)
			{
				// Clears every field first, as a struct constructor must assign all of them before
				// use.
				this = default(kxmub);
				if (receiveChannel == null)
				{
					throw new ArgumentNullException("receiveChannel");
				}
				// kuyhb is true only on constructed values, which separates them from
				// default(kxmub).
				kuyhb = true;
				tjunj = async;
				klbyv = receiveChannel;
				xlkje = allowVersionNegotiation;
			}
		}
	}
	/// <summary>
	/// Deserializes framed record bytes into dxkny records and passes each one on to the context.
	/// </summary>
	internal static class gweax
	{
		public static Func<supgy<byte>, kwhsr, xaiez, elrzj<kwhsr, pkmnu<dxkny>>> paset(frahr deserializer, cjbnu log)
		{
			if (deserializer == null)
			{
				throw new ArgumentNullException("deserializer");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			return delegate(supgy<byte> data, kwhsr payload, xaiez schedulers)
			{
				// The payload is null on the first call; later calls receive the instance returned
				// here.
				payload = payload ?? new kwhsr();
				vxybu context = schedulers.nmoii as vxybu;
				pkmnu<dxkny> result = deserializer.erdyt(data, kfstl<yviha>.oacfq, context.bcyej, context.ggslg);
				// Once a record succeeds while context.ixzqp is set, kqvsh stays true on this
				// payload for every later call.
				if (result.rjdxr && context.ixzqp)
				{
					payload.kqvsh = true;
				}
				// The skip message is logged only for a failed record that arrives before any
				// success in ixzqp mode and whose oooll passes wiyak.yttrv; the failure is still
				// returned.
				bool skipping = context.ixzqp && !payload.kqvsh && result.retux && wiyak.yttrv(result.oooll);
				if (skipping)
				{
					log.tbmai(LogLevel.Info, "TLS", "Error while decrypting data (skipping O-RTT data).");
				}
				if (result.rjdxr)
				{
					dxkny record = result.vmzwh;
					context.iwkfj(record);
					if (nfitb.lzlde(log, LogLevel.Verbose))
					{
						LogReceivedRecord(log, record);
					}
				}

				return tczsc.ogklw<pkmnu<dxkny>, kwhsr>(payload, result);
			};
		}

		private static void LogReceivedRecord(cjbnu log, dxkny data)
		{
			nfitb.npybe(log, LogLevel.Verbose, "TLS", buqhy.hzwmp("Received TLS packet ({0}):", bjusw.karus(data.nffwn)), data.bvkmy);
		}

		/// <summary>
		/// Mutable flag shared across deserializer calls; it starts false.
		/// </summary>
		public class kwhsr
		{
			private bool decrypted;

			public kwhsr()
			{
				kqvsh = false;
			}

			public bool kqvsh
			{
				get
				{
					return decrypted;
				}
				set
				{
					decrypted = value;
				}
			}
		}
	}
	/// <summary>
	/// Builds the send step: log the request, serialize it, and map success through the request's
	/// lntdb.
	/// </summary>
	internal static class njmse
	{
		public static kufsw<rquxy, pkmnu<rquxy>> qmxhe(lazxm recordSerializer, ofenp channelSettings, cjbnu log)
		{
			if (recordSerializer == null)
			{
				throw new ArgumentNullException("recordSerializer");
			}
			if (channelSettings == null)
			{
				throw new ArgumentNullException("channelSettings");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			return delegate(rquxy sendDataRequest)
			{
				// amrun runs in the finally block, so it is called even if logging or kvzcl
				// throws.
				try
				{
					LogSentRecord(log, sendDataRequest);
					vgdns protection = cfzyt.zddng(sendDataRequest, channelSettings);
					pkmnu<abpgn> result = recordSerializer.kvzcl(sendDataRequest.vmscr, sendDataRequest.jvpji, protection, sendDataRequest.vznip, sendDataRequest.ipplu);
					return ufkpb.dnfbb<abpgn, rquxy>(result, delegate (abpgn recordWriterResult)
					{
						return sendDataRequest.lntdb(recordWriterResult.hapub);
					});
				}
				finally
				{
					sendDataRequest.amrun();
				}
			};
		}

		private static void LogSentRecord(cjbnu log, rquxy dataRequest)
		{
			if (nfitb.lzlde(log, LogLevel.Verbose))
			{
				nfitb.npybe(log, LogLevel.Verbose, "TLS", buqhy.hzwmp("Sending TLS packet ({0}):", bjusw.karus(dataRequest.jvpji)), dataRequest.vmscr);
				// Only requests of kind nostu or ihjlu get a second log line, and only when hwbzx
				// yields the matching message type.
				switch (dataRequest.jvpji)
				{
				case gyxol.nostu:
				{
					if (dataRequest.hwbzx.xejml(null) is hmyfa alert)
					{
						nfitb.qdsgh(log, LogLevel.Verbose, "TLS", "Sending {0}.", alert);
					}

					break;
				}
				case gyxol.ihjlu:
				{
					if (dataRequest.hwbzx.xejml(null) is bdvub handshakeMessage)
					{
						nfitb.qdsgh(log, LogLevel.Verbose, "TLS", "Sending {0}.", handshakeMessage.zbqhp.ToString());
					}

					break;
				}
				}
			}
		}
	}
	/// <summary>
	/// Record checks applied to each received record in order: application data, then
	/// ChangeCipherSpec, then interleaving.
	/// </summary>
	internal static class fwgxn
	{
		/// <summary>
		/// These texts match the ohuvg.qcdka messages below, minus their prefixes.
		/// </summary>
		public const string zrxuz = "ChangeCipherSpec record is not allowed.";

		public const string vvzue = "Handshake messages must not be interleaved with other record types.";

		public const string mfyyk = "Application data record is not allowed." + "Reason: Handshake is not completed or/and application data are not protected.";

		private static readonly Func<dxkny, Func<uasit>, pkmnu<dxkny>> applicationDataAllowed = delegate(dxkny dataRecord, Func<uasit> isHandshakeCompleted)
		{
			uasit handshake = isHandshakeCompleted();
			// A pknnb record fails unless the handshake is complete and its ysohh is true.
			if (dataRecord.nffwn == gyxol.pknnb && (!handshake.IsCompleted || !dataRecord.ysohh.Value))
			{
				return (pkmnu<dxkny>)ohuvg.qcdka("RecordValidatorNode/propagationOfTheAppDataAllowed  - Application data record is not allowed." + "Reason: Handshake is not completed or/and application data are not protected.");
			}
			return (pkmnu<dxkny>)dataRecord;
		};

		private static readonly Func<dxkny, Func<uasit>, pkmnu<dxkny>> changeCipherSpecAllowed = delegate(dxkny dataRecord, Func<uasit> isHandshakeCompleted)
		{
			uasit handshake = isHandshakeCompleted();
			// A wgzaz record fails when ysohh is true or the handshake is already complete.
			if (dataRecord.nffwn == gyxol.wgzaz && (dataRecord.ysohh.Value || handshake.IsCompleted))
			{
				return (pkmnu<dxkny>)ohuvg.qcdka("RecordValidatorNode/changeCipherSpecDataAllowed - ChangeCipherSpec record is not allowed.");
			}
			return (pkmnu<dxkny>)dataRecord;
		};

		private static readonly Func<dxkny, dxkny, pkmnu<dxkny>> notInterleaved = delegate(dxkny dataRecord, dxkny shakeRecord)
		{
			// After a previous record with scoze set, any record other than ihjlu fails; a null
			// previous record always passes.
			if (shakeRecord != null && shakeRecord.scoze && dataRecord.nffwn != gyxol.ihjlu)
			{
				return (pkmnu<dxkny>)ohuvg.qcdka("RecordValidatorNode/isNotHandshakeRecordInterleavedWithOtherProtocolRecord - Handshake messages must not be interleaved with other record types.");
			}
			return (pkmnu<dxkny>)dataRecord;
		};

		private static kufsw<ohuvg, bool> errorFilter;

		private static kufsw<dxkny, bool> recordFilter;

		public static Func<pkmnu<dxkny>, dxkny, xaiez, elrzj<dxkny, pkmnu<dxkny>>> ozulq(Func<uasit> isHandshakeCompleted)
		{
			if (isHandshakeCompleted == null)
			{
				// The exception names the parameter handshakeTaskFunc rather than
				// isHandshakeCompleted.
				throw new ArgumentNullException("handshakeTaskFunc");
			}
			return delegate(pkmnu<dxkny> recordTask, dxkny previousRecord, xaiez schedulers)
			{
				// An already-failed record passes through unchecked and leaves the previous record
				// unchanged.
				if (recordTask.retux)
				{
					return tczsc.ogklw<pkmnu<dxkny>, dxkny>(previousRecord, recordTask);
				}
				pkmnu<dxkny> value = ufkpb.ukcqj<dxkny, dxkny, dxkny>(ufkpb.ukcqj<dxkny, Func<uasit>, dxkny>(applicationDataAllowed(recordTask.vmzwh, isHandshakeCompleted), changeCipherSpecAllowed, isHandshakeCompleted), notInterleaved, previousRecord);
				// The current record becomes the previous record for the next call, whether or not
				// it passed.
				return tczsc.ogklw<pkmnu<dxkny>, dxkny>(recordTask.vmzwh, value);
			};
		}

		/// <summary>
		/// Any error maps to true; a record maps to true only when its tqiid equals nfvlo.czrba.
		/// </summary>
		public static bool zihdo(pkmnu<dxkny> classifiedRecord, xaiez schedulers)
		{
			// Both filters are created on first use and cached in static fields.
			if (errorFilter == null)
			{
				errorFilter = (ohuvg error) => true;
			}
			kufsw<ohuvg, bool> exception = errorFilter;
			if (recordFilter == null)
			{
				recordFilter = (dxkny record) => record.tqiid == nfvlo.czrba;
			}
			return classifiedRecord.afjkj<bool>(exception, recordFilter);
		}
	}
	internal static class cfzyt
	{
		/// <summary>
		/// Returns zjphy only when fsugv.kkjnw is set and channelSettings.cumoi is mjawx, otherwise
		/// xvntv; channelSettings is not null-checked here.
		/// </summary>
		public static vgdns zddng(this rquxy sendDataRequest, ofenp channelSettings)
		{
			if (sendDataRequest == null)
			{
				throw new ArgumentNullException("sendDataRequest");
			}
			if (!sendDataRequest.fsugv.kkjnw || channelSettings.cumoi != bhxnk.mjawx)
			{
				return vgdns.xvntv;
			}
			return vgdns.zjphy;
		}
	}
}
