/*
 * Reads one TLS record at a time into a buffer of hwkgw bytes: first the 5-byte header, then the
 * body length the header announces. On its first call, usytn picks between reading through an
 * ietae stream found on the channel and reading through ytcvu.tuwbr, and it reuses that choice
 * afterwards. The rpnbt state carries the channels and a flag saying the header version was
 * checked, so once the returned state is passed back, later records skip the check. hpfxy judges a
 * finished context result.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
namespace swhhl
{
	internal static class rxwev
	{
		private const int RecordHeaderLength = 5;

		public const int hwkgw = 16640;

		private const int LengthHighOffset = 3;

		private const int LengthLowOffset = 4;

		private const int VersionHighOffset = 1;

		private const int VersionLowOffset = 2;

		public static vsckm<ypcyd, rpnbt, sdecp, zeodo<mqfmi<rpnbt, psikz<urpyx<byte>>>>> usytn(sgpso receiveChannel)
		{
			if (receiveChannel == null)
			{
				throw new ArgumentNullException("receiveChannel");
			}
			// Declared before assignment so the first delegate can replace itself; the wrapper
			// below reads this captured variable on each call, so after the first call it goes
			// straight to the chosen reader.
			vsckm<ypcyd, rpnbt, sdecp, zeodo<mqfmi<rpnbt, psikz<urpyx<byte>>>>> readRecordsFunction = null;
			readRecordsFunction = delegate(ypcyd ic, rpnbt rr, sdecp ct)
			{
				ietae streamChannel = null;
				// A stream channel is sought only when vsqaq.pdnzp is set: first inside an hsvpr
				// container, then as the channel itself.
				if (vsqaq.pdnzp)
				{
					hsvpr channelContainer = receiveChannel as hsvpr;
					if (channelContainer != null)
					{
						streamChannel = channelContainer.pdutp<ietae>();
					}
					if (streamChannel == null)
					{
						streamChannel = (receiveChannel as ietae);
					}
				}
				readRecordsFunction = streamChannel == null
					? new vsckm<ypcyd, rpnbt, sdecp, zeodo<mqfmi<rpnbt, psikz<urpyx<byte>>>>>(rxwev.ReadRecordFromChannelAsync)
					: new vsckm<ypcyd, rpnbt, sdecp, zeodo<mqfmi<rpnbt, psikz<urpyx<byte>>>>>(rxwev.ReadRecordFromStreamAsync);
				// The first call ignores the incoming rr and starts from a state whose version is
				// not yet checked.
				rpnbt arg = new rpnbt(receiveChannel, streamChannel, false);
				return readRecordsFunction.Invoke(ic, arg, ct);
			};
			return delegate(ypcyd ic, rpnbt rr, sdecp ct)
			{
				// Every read, including the first, is wrapped by cnyex.ifnyu with the context's
				// qirib and ebgeo.
				return cnyex.ifnyu<mqfmi<rpnbt, psikz<urpyx<byte>>>>(readRecordsFunction.Invoke(ic, rr, ct), ic.qirib, ic.ebgeo);
			};
		}

		private static async zeodo<mqfmi<rpnbt, psikz<urpyx<byte>>>> ReadRecordFromStreamAsync(ypcyd context, rpnbt state, sdecp ct)
		{
			// remaining counts the bytes still due in the current phase and received the total so
			// far; target is the unfilled slice of buffer.
			int remaining = RecordHeaderLength;
			bool readingHeader = true;
			urpyx<byte> buffer = vschb.uenjf<byte>(vdhya<byte>.vxsaj.gbnjk(hwkgw), 0, hwkgw);
			int received = 0;
			urpyx<byte> target = buffer.qqqbi(0, remaining);
			ietae streamChannel = state.whdxh;
			while (remaining > 0)
			{
				int read = await streamChannel.qfbvh((ArraySegment<byte>)target);
				received += read;
				remaining -= read;
				// A zero-byte read ends with a closed-channel alert and a default rpnbt, whose
				// pjmsh is false.
				if (read == 0)
				{
					qmxym alert = new qmxym(smpig.irbua<hppwe>(), new Tls13ReceiveChannelClosedException(), true);
					return rdpsx.padei<psikz<urpyx<byte>>, rpnbt>(default(rpnbt), msnqk.qtxwq<urpyx<byte>>(alert));
				}
				target = target.xborl(read);
				if (readingHeader && remaining == 0)
				{
					readingHeader = false;
					// The state is marked checked before the test, so a version failure is
					// returned with a state that already says checked.
					if (!state.nsnoe)
					{
						state = new rpnbt(state.ytcvu, state.whdxh, true);
						if (!sjrbc.eraxb((gbice)(buffer[VersionHighOffset] << 8 | buffer[VersionLowOffset])))
						{
							psikz<urpyx<byte>> versionAlert = rxwev.CreateProtocolVersionAlert(buffer);
							return rdpsx.padei<psikz<urpyx<byte>>, rpnbt>(state, versionAlert);
						}
					}
					// Big-endian body length: header bytes 3 and 4 of 0x01 0x00 give 256, so
					// remaining becomes 256 and target starts at offset 5.
					ushort length = (ushort)(buffer[LengthHighOffset] << 8 | buffer[LengthLowOffset]);
					if (!mnprx.uljex(length))
					{
						// When mnprx.uljex rejects the length, the loop stops and the result holds
						// only the 5 header bytes.
						break;
					}
					remaining = length;
					target = buffer.qqqbi(received, remaining);
				}
			}
			context.emaky = new int?(0);
			// Returns header and body as one slice of buffer, from offset 0 up to received.
			psikz<urpyx<byte>> item = msnqk.icmte<urpyx<byte>>(buffer.qqqbi(0, received));
			return rdpsx.padei<psikz<urpyx<byte>>, rpnbt>(state, item);
		}

		private static async zeodo<mqfmi<rpnbt, psikz<urpyx<byte>>>> ReadRecordFromChannelAsync(ypcyd context, rpnbt state, sdecp ct)
		{
			int remaining = RecordHeaderLength;
			bool readingHeader = true;
			urpyx<byte> buffer = vschb.uenjf<byte>(vdhya<byte>.vxsaj.gbnjk(hwkgw), 0, hwkgw);
			int received = 0;
			urpyx<byte> target = buffer.qqqbi(0, remaining);
			while (remaining > 0)
			{
				// Same loop as the stream reader, but each read goes through ytcvu.tuwbr wrapped
				// by fchnm.jpucs.
				int read = await fchnm.jpucs<int>(state.ytcvu.tuwbr((ArraySegment<byte>)target), false);
				received += read;
				remaining -= read;
				if (read == 0)
				{
					qmxym alert = new qmxym(smpig.irbua<hppwe>(), new Tls13ReceiveChannelClosedException(), true);
					return rdpsx.padei<psikz<urpyx<byte>>, rpnbt>(default(rpnbt), msnqk.qtxwq<urpyx<byte>>(alert));
				}
				target = target.xborl(read);
				if (readingHeader && remaining == 0)
				{
					readingHeader = false;
					if (!state.nsnoe)
					{
						state = new rpnbt(state.ytcvu, state.whdxh, true);
						if (!sjrbc.eraxb((gbice)(buffer[VersionHighOffset] << 8 | buffer[VersionLowOffset])))
						{
							psikz<urpyx<byte>> versionAlert = rxwev.CreateProtocolVersionAlert(buffer);
							return rdpsx.padei<psikz<urpyx<byte>>, rpnbt>(state, versionAlert);
						}
					}
					ushort length = (ushort)(buffer[LengthHighOffset] << 8 | buffer[LengthLowOffset]);
					if (!mnprx.uljex(length))
					{
						break;
					}
					remaining = length;
					target = buffer.qqqbi(received, remaining);
				}
			}
			context.emaky = new int?(0);
			psikz<urpyx<byte>> item = msnqk.icmte<urpyx<byte>>(buffer.qqqbi(0, received));
			return rdpsx.padei<psikz<urpyx<byte>>, rpnbt>(state, item);
		}

		/// <summary>
		/// True for an error result or when emaky is above zero; otherwise, including emaky null or
		/// 0 as the readers set it, the result is !jqbby.
		/// </summary>
		public static bool hpfxy(psikz<ypcyd> result, sdecp ct)
		{
			if (!result.uwajv)
			{
				int? num = result.tyzxh.emaky;
				int num2 = 0;
				if (!(num.GetValueOrDefault() > num2 & num.HasValue))
				{
					return !result.tyzxh.jqbby;
				}
			}
			return true;
		}

		private static psikz<urpyx<byte>> CreateProtocolVersionAlert(urpyx<byte> header)
		{
			qmxym alert = qmxym.xzbet("Client is trying to use a version of TLS/SSL protocol that is not supported by the server.", rbbeh.fzlhu, null);
			// Attaches the first 4 header bytes to the TlsException through ntmqs; the second
			// delegate does nothing.
			alert.xpmgv.yaeqj(delegate(Exception v)
			{
				((TlsException)v).ntmqs(header.wyhns(), 0, 4);
			}, delegate
			{
			});
			return alert;
		}

		/// <summary>
		/// pjmsh is set only by the constructor, so a default rpnbt, as returned on a closed
		/// channel, can be told apart; whdxh is null when reads go through the channel.
		/// </summary>
		internal struct rpnbt
		{
			[tzqds]
			public bool pjmsh;
			[tzqds]
			public ietae whdxh;
			[tzqds]
			public sgpso ytcvu;
			[tzqds]
			public bool nsnoe;
			public rpnbt(sgpso receiveChannel, ietae streamChannel, bool versionChecked)
			{
				this = default(rpnbt);
				if (receiveChannel == null)
				{
					throw new ArgumentNullException("receiveChannel");
				}
				pjmsh = true;
				whdxh = streamChannel;
				ytcvu = receiveChannel;
				nsnoe = versionChecked;
			}
		}
	}
}
