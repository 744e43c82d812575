/*
 * Dispatches incoming SFTP request packets: the first packet must be an init, and each later one
 * is routed by its type to a handler that parses the rest of the packet and sends a reply. Parser,
 * protocol and filesystem exceptions thrown by handlers are logged and turned into status replies,
 * which are started inside the catch blocks and awaited after them. The file also handles FSETSTAT
 * and the three stat requests, which resolve a path from the packet or from an open handle and
 * reply with attributes.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;

namespace Rebex.Net.SftpServer
{
    internal partial class Module
    {
        // Processes one request. Returns false on an unexpected packet type.
        public async Task<bool> ProcessRequest(PacketParser packet)
        {
            PacketType packetType = (PacketType)packet.ParseType();

            // A client version of zero means no init has been processed yet, so only an Init
            // packet is accepted and any other type makes the method return false.
            if (m_clientVersion == 0)
            {
                if (packetType != PacketType.Init)
                {
                    m_log.Message(LogLevel.Info, "Unexpected SFTP packet type {0} received. Expected SSH_FXP_INIT.", (int)packetType);
                    return false;
                }

                await ProcessInit(packet).ConfigureAwait(false);
                return true;
            }

            // Once a version is negotiated, a repeated Init is rejected with false rather than
            // being answered with a status.
            if (packetType == PacketType.Init)
            {
                m_log.Message(LogLevel.Info, "Unexpected SSH_FXP_INIT packet received.");
                return false;
            }

            // Holds a status reply started in a catch block; it is awaited once the try statement
            // has finished.
            Task task = null;
            // The request id is parsed before the try so every catch block can address its reply;
            // because this call is outside the try, a parse error here is not caught by this
            // method.
            int requestId = packet.ParseReqId();

            try
            {
                switch (packetType)
                {
                    case PacketType.Write:
                        await ProcessWrite(packet, requestId).ConfigureAwait(false);
                        break;

                    case PacketType.Open:
                        await ProcessOpen(packet, requestId).ConfigureAwait(false);
                        break;

                    case PacketType.Close:
                        await ProcessClose(packet, requestId).ConfigureAwait(false);
                        break;

                    case PacketType.Read:
                        await ProcessRead(packet, requestId).ConfigureAwait(false);
                        break;

                    case PacketType.LStat:
                    case PacketType.FStat:
                    case PacketType.Stat:
                        await ProcessStat(packet, requestId, packetType).ConfigureAwait(false);
                        break;

                    case PacketType.FSetStat:
                        await ProcessFSetStat(packet, requestId).ConfigureAwait(false);
                        break;

                    case PacketType.OpenDir:
                        await ProcessOpenDir(packet, requestId).ConfigureAwait(false);
                        break;

                    case PacketType.ReadDir:
                        await ProcessReadDir(packet, requestId).ConfigureAwait(false);
                        break;

                    case PacketType.SetStat:
                    case PacketType.Remove:
                    case PacketType.MkDir:
                    case PacketType.RmDir:
                    case PacketType.RealPath:
                        await ProcessPathOperation(packet, requestId, packetType).ConfigureAwait(false);
                        break;

                    case PacketType.Rename:
                        // Rename is only served to clients with version 2 or higher; older clients
                        // receive OpUnsupported.
                        if (m_clientVersion >= 2)
                            await ProcessPathOperation(packet, requestId, packetType).ConfigureAwait(false);
                        else
                            await SendStatus(requestId, StatusCode.OpUnsupported, "Request not supported.").ConfigureAwait(false);
                        break;

                    case PacketType.Readlink:
                    case PacketType.Symlink:
                        // Readlink and Symlink require client version 3 or higher.
                        if (m_clientVersion >= 3)
                            await ProcessPathOperation(packet, requestId, packetType).ConfigureAwait(false);
                        else
                            await SendStatus(requestId, StatusCode.OpUnsupported, "Request not supported.").ConfigureAwait(false);
                        break;

                    case PacketType.Extended:
                        await ProcessExtended(packet, requestId).ConfigureAwait(false);
                        break;

                    // Unknown packet types get OpUnsupported, but the method still returns true,
                    // so only init ordering problems return false.
                    default:
                        await SendStatus(requestId, StatusCode.OpUnsupported, "Request not supported.").ConfigureAwait(false);
                        break;
                }
            }
            catch (PacketParserException E)
            {
                m_log.Message(LogLevel.Info, "SFTP packet parser error: {0}", E.Message);
                task = SendStatus(requestId, StatusCode.BadMessage, "Error while parsing request.");
            }
            catch (ProtocolException E)
            {
                m_log.Message(LogLevel.Info, "SFTP protocol error: {0}", E.Message);
                task = SendStatus(requestId, StatusCode.Failure, E.Message);
            }
            catch (FilesystemException E)
            {
                string message = E.Message;
                string innerexceptionmessage;
                // With an inner exception the two messages are joined: "Access denied." and "Not
                // permitted.\r\n" become "Access denied" and ": Not permitted.", logged as "Access
                // denied: Not permitted.".
                if (E.InnerException != null)
                {
                    message = E.Message.TrimEnd('.');
                    innerexceptionmessage = ": " + E.InnerException.Message.TrimEnd('\r', '\n', '.') + ".";
                }
                else
                {
                    innerexceptionmessage = string.Empty;
                }
                // The native code is logged as eight hex digits only when it is nonzero and the
                // status is the default value; for example, 5 is logged as 0x00000005.
                if (E.NativeErrorCode != 0 && E.Status == default(FilesystemExceptionStatus))
                {
                    m_log.FilesystemMessage(m_filesystemErrorEvent, "Filesystem access error: {0} (0x{1:X8}){2}", message, E.NativeErrorCode, innerexceptionmessage);
                }
                else
                {
                    m_log.FilesystemMessage(m_filesystemErrorEvent, "Filesystem access error: {0}{1}", message, innerexceptionmessage);
                }
                // The reply sent to the client is built from the exception itself, not from the
                // logged text.
                task = SendSftpFileException(requestId, E);
            }

            if (task != null)
                await task.ConfigureAwait(false);

            return true;
        }

        // Processes SSH_FXP_FSETSTAT request.
        private async Task ProcessFSetStat(PacketParser packet, int requestId)
        {
            // A null entry ends processing here, and this method sends no reply of its own.
            HandleEntry entry = await GetHandle(packet, requestId, false).ConfigureAwait(false);
            if (entry == null)
                return;

            // The remaining packet bytes are parsed as attributes for the negotiated client
            // version and applied to the handle entry before OK is sent.
            NodeInfo info = CreateNodeInfo(new SftpAttributes(packet, m_clientVersion));
            entry.SetInfo(info);

            await SendOk(requestId).ConfigureAwait(false);
        }

        // Processes SSH_FXP_LSTAT, SSH_FXP_FSTAT and SSH_FXP_STAT requests.
        private async Task ProcessStat(PacketParser packet, int requestId, PacketType packetType)
        {
            string path;

            switch (packetType)
            {
                case PacketType.LStat:
                case PacketType.Stat:
                    // LStat and Stat take the same path here, and a relative path is made absolute
                    // before the lookup.
                    path = ParsePath(packet);
                    path = GetAbsolutePath(path);
                    break;

                case PacketType.FStat:
                    HandleEntry entry = await GetHandle(packet, requestId, false).ConfigureAwait(false);
                    if (entry == null)
                        return;
                    // FStat looks up the path stored with the open handle.
                    path = entry.Path;
                    break;

                default:
                    await SendStatus(requestId, StatusCode.Failure, "Bad packet type.").ConfigureAwait(false);
                    return;
            }

            // For version 4 and later the request carries an extra 32-bit field after the path or
            // handle; it is read and discarded.
            if (m_clientVersion >= 4)
                packet.ReadUInt32();

            // A null result from the filesystem is reported as NoSuchFile.
            NodeInfo item = m_fileSystem.GetItem(path);
            if (item == null)
            {
                await SendStatus(requestId, StatusCode.NoSuchFile, "File not found.").ConfigureAwait(false);
                return;
            }

            // The item is converted back into SFTP attributes and returned in an attributes
            // response.
            SftpAttributes attributes = CreateAttributes(item);
            await SendResponse(requestId, new AttributesResponse(attributes)).ConfigureAwait(false);
        }
    }
}
