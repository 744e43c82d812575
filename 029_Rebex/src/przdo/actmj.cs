/*
 * Reads whole TLS records, a 5-byte header followed by its body, into a pooled buffer and returns
 * each one as a single byte view. The delegate built by ijsfd picks a stream-based or a
 * transport-based reader on its first call, and every call is bounded through WaitAsync using
 * values from the context. The qlfys returned by each read must be passed into the next, because
 * it records whether the first record's version has been checked.
 */
namespace przdo;

using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;

internal static class actmj
{
	/// <summary>
	/// Flow state passed between reads. The constructor sets rrfwd, so the default value returned
	/// after the peer closes has rrfwd false and null references.
	/// </summary>
	internal struct qlfys
	{
		[xueel]
		public bool rrfwd;

		[xueel]
		public yxlir gsddf;

		[xueel]
		public fnztm begfh;

		[xueel]
		public bool wvnos;

		public qlfys(fnztm transport, yxlir stream, bool firstRecordAlreadyRead)
		{
			if (transport == null)
			{
				throw new ArgumentNullException("transport");
			}
			rrfwd = true;
			gsddf = stream;
			begfh = transport;
			wvnos = firstRecordAlreadyRead;
		}
	}

	private const int RecordHeaderLength = 5;

	/// <summary>
	/// Each rented buffer is viewed as exactly this many bytes, and the header and body of one
	/// record are read into that view.
	/// </summary>
	public const int yoqzf = 16640;

	private const int LengthHighIndex = 3;

	private const int LengthLowIndex = 4;

	private const int VersionHighIndex = 1;

	private const int VersionLowIndex = 2;

	private const string TlsDataKey = "TlsData";

	private static async Task<cntoc<qlfys, nhffi<ArrayView<byte>>>> ReadFromStreamAsync(aplef context, qlfys flowState, tbijx cancellationToken)
	{
		// Reads are bounded by the free slice, so the first phase asks for the 5 header bytes only
		// and nothing past the current record is consumed; short reads simply loop.
		int remaining = RecordHeaderLength;
		bool readingHeader = true;
		ArrayView<byte> buffer = ArrayViewArrayExtensions.Slice<byte>(ArrayPool<byte>.Shared.Rent(yoqzf), 0, yoqzf);
		int received = 0;
		ArrayView<byte> free = buffer.Slice(0, remaining);
		yxlir stream = flowState.gsddf;
		while (remaining > 0)
		{
			int read = await stream.llndg((ArraySegment<byte>)free);
			received += read;
			remaining -= read;
			// Zero bytes means the channel closed mid-record; the result carries a closed-channel
			// error and the default state.
			if (read == 0)
			{
				wsiwv closed = new wsiwv(ulvsv.pudgg<lloyo>(), (krgyz<Exception>)new Tls13ReceiveChannelClosedException(), true);
				return lhfsw.ddann(default(qlfys), gacax.grrat<ArrayView<byte>>(closed));
			}
			free = free.Skip(read);
			if (readingHeader && remaining == 0)
			{
				readingHeader = false;
				// Only the first record's version is checked; the state is marked before the
				// check, so the returned state already counts that record. For bytes 0x03 0x03 the
				// tested value is 0x0303.
				if (!flowState.wvnos)
				{
					flowState = new qlfys(flowState.begfh, flowState.gsddf, true);
					if (!xhsyu.jelxw((yyybm)(ushort)(buffer[VersionHighIndex] << 8 | buffer[VersionLowIndex])))
					{
						return lhfsw.ddann(flowState, CreateVersionError(buffer));
					}
				}
				// The body length is big-endian: bytes 0x01 0x00 give 256, so the loop then reads
				// 256 bytes into buffer positions 5 to 260.
				ushort length = (ushort)(buffer[LengthHighIndex] << 8 | buffer[LengthLowIndex]);
				if (!cslom.rqypr(length))
				{
					// If cslom.rqypr rejects the length, the loop ends holding only the 5 header
					// bytes, and these are still returned as a success.
					break;
				}
				remaining = length;
				free = buffer.Slice(received, remaining);
			}
		}
		// Resetting pzcuo here affects whether whwom lets the flow continue.
		context.pzcuo = 0;
		return lhfsw.ddann(flowState, gacax.hbxri(buffer.Slice(0, received)));
	}

	private static async Task<cntoc<qlfys, nhffi<ArrayView<byte>>>> ReadFromTransportAsync(aplef context, qlfys flowState, tbijx cancellationToken)
	{
		int remaining = RecordHeaderLength;
		bool readingHeader = true;
		ArrayView<byte> buffer = ArrayViewArrayExtensions.Slice<byte>(ArrayPool<byte>.Shared.Rent(yoqzf), 0, yoqzf);
		int received = 0;
		ArrayView<byte> free = buffer.Slice(0, remaining);
		while (remaining > 0)
		{
			int read = await flowState.begfh.eizmr((ArraySegment<byte>)free).ConfigureAwait(false);
			received += read;
			remaining -= read;
			if (read == 0)
			{
				wsiwv closed = new wsiwv(ulvsv.pudgg<lloyo>(), (krgyz<Exception>)new Tls13ReceiveChannelClosedException(), true);
				return lhfsw.ddann(default(qlfys), gacax.grrat<ArrayView<byte>>(closed));
			}
			free = free.Skip(read);
			if (readingHeader && remaining == 0)
			{
				readingHeader = false;
				if (!flowState.wvnos)
				{
					flowState = new qlfys(flowState.begfh, flowState.gsddf, true);
					if (!xhsyu.jelxw((yyybm)(ushort)(buffer[VersionHighIndex] << 8 | buffer[VersionLowIndex])))
					{
						return lhfsw.ddann(flowState, CreateVersionError(buffer));
					}
				}
				ushort length = (ushort)(buffer[LengthHighIndex] << 8 | buffer[LengthLowIndex]);
				if (!cslom.rqypr(length))
				{
					break;
				}
				remaining = length;
				free = buffer.Slice(received, remaining);
			}
		}
		context.pzcuo = 0;
		return lhfsw.ddann(flowState, gacax.hbxri(buffer.Slice(0, received)));
	}

	public static Func<aplef, qlfys, tbijx, Task<cntoc<qlfys, nhffi<ArrayView<byte>>>>> ijsfd(fnztm transport)
	{
		if (transport == null)
		{
			throw new ArgumentNullException("transport");
		}
		Func<aplef, qlfys, tbijx, Task<cntoc<qlfys, nhffi<ArrayView<byte>>>>> read = null;
		read = (aplef context, qlfys flowState, tbijx cancellationToken) =>
		{
			yxlir stream = null;
			// A stream is looked for only when ovcec.xbcke is set: first through djzyg on a dfsky
			// transport, then the transport itself. Otherwise the transport reader is used.
			if (ovcec.xbcke)
			{
				dfsky readWriteHandshaker = transport as dfsky;
				stream = readWriteHandshaker?.djzyg<yxlir>() ?? (transport as yxlir);
			}
			// Replacing the captured delegate sends later calls straight to the chosen reader.
			// This first call ignores the incoming flowState and starts from a fresh state.
			read = ((stream != null) ? new Func<aplef, qlfys, tbijx, Task<cntoc<qlfys, nhffi<ArrayView<byte>>>>>(ReadFromStreamAsync) : new Func<aplef, qlfys, tbijx, Task<cntoc<qlfys, nhffi<ArrayView<byte>>>>>(ReadFromTransportAsync));
			qlfys initialState = new qlfys(transport, stream, false);
			return read(context, initialState, cancellationToken);
		};
		return (aplef context, qlfys flowState, tbijx cancellationToken) => read(context, flowState, cancellationToken).WaitAsync(context.idhzw, context.dalcq);
	}

	/// <summary>
	/// Returns true for error items. For records it returns true while pzcuo is positive; otherwise
	/// it returns the negation of pqvex, which is what decides right after a read.
	/// </summary>
	public static bool whwom(nhffi<aplef> item, tbijx cancellationToken)
	{
		if (!item.wupgt)
		{
			if (item.wtpci.pzcuo > 0)
			{
				return true;
			}
			return !item.wtpci.pqvex;
		}
		return true;
	}

	private static nhffi<ArrayView<byte>> CreateVersionError(ArrayView<byte> buffer)
	{
		AlertDescription alertDescription = AlertDescription.ProtocolVersion;
		wsiwv error = wsiwv.hxqow(alertDescription.ToString(), AlertDescription.ProtocolVersion, null);
		// The first four header bytes, decoded by qhzro.evpra, are stored under the TlsData key of
		// the exception's Data.
		string tlsData = qhzro.evpra.GetString(buffer.CoalesceToArray(), 0, 4);
		error.owlcs.mzpuo(ex =>
		{
			ex.Data[TlsDataKey] = tlsData;
		}, () =>
		{
		});
		return error;
	}
}
