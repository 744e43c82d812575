/*
 * Dispatches incoming SFTP request packets to handler methods and turns parse, protocol and
 * filesystem exceptions into status replies. ProcessPacketAsync reads the packet type. While hupsm
 * is 0 it accepts only qxzpj.rdyer. After that it reads a request id and routes the packet by
 * type, and some types are accepted only once hupsm reaches a threshold. HandleStatAsync gets a
 * path either from the packet or from an open handle, looks the item up through mkggb and replies
 * with its attributes. SetHandleAttributesAsync applies parsed attributes to a handle and then
 * replies through otnct.
 */
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;

namespace xaaom
{
	internal partial class vtqsz : bqowx, System.IAsyncDisposable
	{
		/// <summary>
		/// Returns false only for a first packet other than rdyer or for a repeated rdyer; every
		/// other path returns true, including those that end in an error reply.
		/// </summary>
		private async ValueTask<bool> ProcessPacketAsync(pepks packet)
		{
			qxzpj packetType = (qxzpj)packet.lmxaz();
			if (hupsm == 0)
			{
				if (packetType != qxzpj.rdyer)
				{
					uqjcv.oieke(LogLevel.Debug, "Unexpected SFTP packet type {0} received. Expected SSH_FXP_INIT.", (int)packetType);
					return false;
				}
				await hjhwv(packet).ConfigureAwait(false);
				return true;
			}

			// Once hupsm is nonzero, a second rdyer is refused rather than run again.
			if (packetType == qxzpj.rdyer)
			{
				uqjcv.uahtj(LogLevel.Debug, "Unexpected SSH_FXP_INIT packet received.");
				return false;
			}

			// The request id is read before the try block so that every error reply below can echo
			// it.
			int requestId = packet.qtywv();
			ValueTask? errorResponse = null;

			ValueTask NotSupported() => csyib(requestId, bzpcv.uvjwm, "Request not supported.");

			try
			{
				switch (packetType)
				{
				case qxzpj.ckaaq:
					await ffvqo(packet, requestId).ConfigureAwait(false);
					break;
				case qxzpj.zsmtz:
					await cxjsr(packet, requestId).ConfigureAwait(false);
					break;
				case qxzpj.bwubp:
					await dckvv(packet, requestId).ConfigureAwait(false);
					break;
				case qxzpj.qyfud:
				case qxzpj.wrspu:
				case qxzpj.ychtg:
					await HandleStatAsync(packet, requestId, packetType).ConfigureAwait(false);
					break;
				case qxzpj.edudr:
					await esfow(packet, requestId).ConfigureAwait(false);
					break;
				case qxzpj.pqvuk:
					await eozbv(packet, requestId).ConfigureAwait(false);
					break;
				case qxzpj.ycnon:
					await weyop(packet, requestId).ConfigureAwait(false);
					break;
				case qxzpj.tyquu:
					// tyquu needs hupsm of at least 2, while bwhey and zlfsk below need at least
					// 3; otherwise the client gets bzpcv.uvjwm.
					if (hupsm >= 2)
					{
						await mbnnd(packet, requestId, packetType).ConfigureAwait(false);
					}
					else
					{
						await NotSupported().ConfigureAwait(false);
					}
					break;
				case qxzpj.bwhey:
				case qxzpj.zlfsk:
					if (hupsm >= 3)
					{
						await mbnnd(packet, requestId, packetType).ConfigureAwait(false);
					}
					else
					{
						await NotSupported().ConfigureAwait(false);
					}
					break;
				case qxzpj.cpqol:
				case qxzpj.qpqev:
				case qxzpj.wqech:
				case qxzpj.gxpql:
				case qxzpj.rqhqs:
					await mbnnd(packet, requestId, packetType).ConfigureAwait(false);
					break;
				case qxzpj.tgivw:
					await xyifx(packet, requestId).ConfigureAwait(false);
					break;
				case qxzpj.rpmyp:
					await drrni(packet, requestId).ConfigureAwait(false);
					break;
				default:
					await NotSupported().ConfigureAwait(false);
					break;
				}
			}
			catch (vutbb parserError)
			{
				uqjcv.oieke(LogLevel.Debug, "SFTP packet parser error: {0}", parserError.Message);
				errorResponse = csyib(requestId, bzpcv.ngldx, "Error while parsing request.");
			}
			catch (fsllx protocolError)
			{
				uqjcv.oieke(LogLevel.Debug, "SFTP protocol error: {0}", protocolError.Message);
				errorResponse = csyib(requestId, bzpcv.hbotm, protocolError.Message);
			}
			catch (FilesystemException ex)
			{
				string text = ex.Message;
				string text2;
				// Example: Message "Access denied." with inner "The file is locked.\r\n" gives
				// text "Access denied" and text2 ": The file is locked.", which log as "Access
				// denied: The file is locked."
				if (ex.InnerException != null)
				{
					text = ex.Message.TrimEnd('.');
					text2 = ": " + ex.InnerException.Message.TrimEnd('\r', '\n', '.') + ".";
				}
				else
				{
					text2 = string.Empty;
				}
				// The native code is logged as eight hex digits only when it is nonzero and Status
				// is None.
				if (ex.NativeErrorCode != 0 && ex.Status == FilesystemExceptionStatus.None)
				{
					uqjcv.nqaou(lxnra, "Filesystem access error: {0} (0x{1:X8}){2}", text, ex.NativeErrorCode, text2);
				}
				else
				{
					uqjcv.xtsgu(lxnra, "Filesystem access error: {0}{1}", text, text2);
				}
				errorResponse = nqajl(requestId, ex);
			}

			if (errorResponse.HasValue)
			{
				await errorResponse.Value.ConfigureAwait(false);
			}
			return true;
		}

		private async ValueTask SetHandleAttributesAsync(pepks packet, int requestId)
		{
			// A null handle ends the method without this code sending a reply.
			rqlek handle = await ygpeq(packet, requestId, false).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}
			// Attribute parsing is given hupsm along with the packet.
			omftc attributes = fbmya(new mwmdm(packet, hupsm));
			handle.bewrn(attributes);
			await otnct(requestId).ConfigureAwait(false);
		}

		private async ValueTask HandleStatAsync(pepks packet, int requestId, qxzpj packetType)
		{
			string path;
			switch (packetType)
			{
			case qxzpj.qyfud:
			case qxzpj.ychtg:
				path = hlxcp(packet);
				path = ctbph(path);
				break;
			case qxzpj.wrspu:
			{
				rqlek handle = await ygpeq(packet, requestId, false).ConfigureAwait(false);
				if (handle == null)
				{
					return;
				}
				// The handle case still resolves to a path, so the lookup below goes by path in
				// all three cases.
				path = handle.agbfp;
				break;
			}
			default:
				await csyib(requestId, bzpcv.hbotm, "Bad packet type.").ConfigureAwait(false);
				return;
			}

			if (hupsm >= 4)
			{
				packet.hbbgb();
			}
			// A null result from mkggb.luygm is answered with bzpcv.mvbhu rather than attributes.
			omftc item = mkggb.luygm(path);
			if (item is null)
			{
				await csyib(requestId, bzpcv.mvbhu, "File not found.").ConfigureAwait(false);
				return;
			}
			mwmdm attributes = muesf(item);
			await dikeo(requestId, new gvutz(attributes)).ConfigureAwait(false);
		}
	}
}
