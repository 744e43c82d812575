/*
 * Moves file data and directory listings between a session and its FTP channels, writes replies on
 * the control connection, and upgrades that connection to TLS. The two transfer loops copy
 * fixed-size buffers until a read returns zero or less. They log progress at Debug level at most
 * once a minute, then fetch the channel's transfer result. Their finally blocks hand the stream
 * and a completion flag to CloseDataChannelAfterTransferAsync. Listings are formatted per listing
 * type and flushed in chunks, and a listing whose channel is the session's ControlChannel goes out
 * as reply lines. The reply senders turn any write failure into a handled ConnectionClosed
 * FtpSessionException.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using Rebex.Security.Certificates;
using System.Net.NetworkInformation;
using Rebex.Security.Cryptography;
using System.Buffers.Text;

namespace Rebex.Net.Servers.Ftp
{
    internal partial class FtpSession : SessionBase, IAsyncDisposable, IFtpCommandChannel, IFtpDataChannel
    {
        private static async Task<FtpResult> DoReceiveDataAsync(FtpChannel channel, FtpSession session, TransferStream destination)
        {
            // Stays false unless the loop and the result query both finish, so any exception leads
            // the finally block to report an unsuccessful transfer.
            bool success = false;
            try
            {
                FtpUtil.LogInfo(channel.LogWriter, "Data transfer started.");

                long pipeline_transferred = 0;
                // TickCount is compared in milliseconds here, so 60 * 1000 puts the first progress
                // report one minute after the transfer starts.
                long milestone = Timing.TickCount + 60 * 1000; // after 1 minute, next break is due
                var pipeline_buffer = session.MakeDataBuffer(DataBufferSize);

                while (true)
                {
                    var received = await channel.ReceiveAsync(pipeline_buffer).ConfigureAwait(false);

                    // A count of zero or less is taken as the peer closing the data connection,
                    // which ends the upload loop.
                    if (received <= 0)
                    {
                        // end of stream
                        break;
                    }

                    await destination.WriteAsync(pipeline_buffer.Array!, 0, received).ConfigureAwait(false);
                    pipeline_transferred += received;

                    // The && short-circuits, so TickCount is only read when Debug logging is on.
                    // The milestone advances by one minute from its previous value, not from now.
                    // A late report can therefore be followed quickly by another: with the
                    // milestone at 60000 and a report at 150000, the next milestone is 120000,
                    // which has already passed.
                    if (LogHelper.IsEnabled(channel.LogWriter, LogLevel.Debug) && Timing.TickCount > milestone)
                    {
                        // The first number counts bytes since the last report, and the second is
                        // the channel's running total.
                        FtpUtil.LogDebugFormat(channel.LogWriter, "...{0} bytes transferred (total: {1})...", pipeline_transferred, channel.BytesReceived);
                        pipeline_transferred = 0;
                        milestone += 60 * 1000;
                    }
                }

                FtpUtil.LogInfoFormat(channel.LogWriter, "Total bytes transferred: {0}.", channel.BytesReceived);

                // The receive path passes false here, where the send path passes true.
                var result = await channel.GetTransferResultAsync(false, null).ConfigureAwait(false);
                success = true;
                return result;
            }
            finally
            {
                // Runs after success and after failure alike, so the data channel is handled even
                // when the write or the receive throws.
                await session.CloseDataChannelAfterTransferAsync(destination, success).ConfigureAwait(false);
            }
        }

        private static async Task<FtpResult> DoSendDataAsync(FtpChannel channel, FtpSession session, TransferStream source)
        {
            bool success = false;
            try
            {
                FtpUtil.LogInfo(channel.LogWriter, "Data transfer started.");

                long pipeline_transferred = 0;
                long milestone = Timing.TickCount + 60 * 1000; // after 1 minute, next break is due
                var pipeline_buffer = session.MakeDataBuffer(DataBufferSize);

                while (true)
                {
                    // Fills the backing array from index 0, up to the segment's Count bytes.
                    var read = await source.ReadAsync(pipeline_buffer.Array!, 0, pipeline_buffer.Count).ConfigureAwait(false);
                    if (read <= 0)
                    {
                        // end of source stream
                        break;
                    }

                    // Slicing to the bytes just read keeps a short final read from sending stale
                    // bytes left over from an earlier, fuller iteration.
                    await channel.SendAsync(pipeline_buffer[..read]).ConfigureAwait(false);
                    pipeline_transferred += read;

                    if (LogHelper.IsEnabled(channel.LogWriter, LogLevel.Debug) && Timing.TickCount > milestone)
                    {
                        FtpUtil.LogDebugFormat(channel.LogWriter, "...{0} bytes transferred (total: {1})...", pipeline_transferred, channel.BytesSent);
                        pipeline_transferred = 0;
                        // Same one-minute stepping as the receive loop, reporting against
                        // BytesSent.
                        milestone += 60 * 1000;
                    }
                }

                FtpUtil.LogInfoFormat(channel.LogWriter, "Total bytes transferred: {0}.", channel.BytesSent);

                var result = await channel.GetTransferResultAsync(true, null).ConfigureAwait(false);
                success = true;
                return result;
            }
            finally
            {
                await session.CloseDataChannelAfterTransferAsync(source, success).ConfigureAwait(false);
            }
        }

        private async Task SendResponseAsync(string response)
        {
            try
            {
                // A failure here also covers a connection that the client has already dropped.
                await this.responseWriter.WriteLineAsync(response).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.ReportError(ex, "Unable to send response.", LogLevel.Info, false);
                // The original exception is kept as the inner exception, and Handled is set
                // because ReportError has already logged it.
                throw new FtpSessionException(FtpErrorKind.ConnectionClosed, ex, false) { Handled = true };
            }
        }


        #region enumeration service

        /// <summary>
        /// Sends list of files in a given directory to the client.
        /// </summary>
        /// <remarks>
        /// This method is designed to work in a transaction model;
        /// Every change made in this method has to be commited or rollbacked using the file enumerator.
        /// </remarks>
        private static async Task<FtpResult> SendFileInfoListAsync(FtpChannel channel, FtpSession session, ResponseBuffer? extraLines, ListingOptions options, IListingEnumerator? entries, ListingEntry? singleEntry, DirectoryListingType listingType, Regex? wildcardExpression)
        {
            // When the listing goes over the control channel, no transfer log line is written,
            // writes are not asynchronous, plain NLST names get a leading space, and no transfer
            // result is awaited.
            bool userTriggered = channel == session.ControlChannel;
            bool finishTransaction = true;
            try
            {
                // When present, extraLines must hold exactly two lines: one written before the
                // entries and one after them.
                if (extraLines != null && extraLines.Count != 2)
                {
                    throw new InvalidOperationException("Unexpected number of response extra lines.");
                }

                if (!userTriggered)
                {
                    FtpUtil.LogInfo(channel.LogWriter, "Data transfer started.");
                }

                var transferWriter = new ResponseWriter(channel, session.responseWriter.Encoding);
                var now = DateTime.Now;

                var buffer = session.MakeCommandBuffer();
                var outputBuilder = new StringBuilder();
                // With ShowHidden set, hidden entries pass the filter for every listing type, not
                // only for Standard.
                bool useDoubleBufferingForPreprocessing = (options & ListingOptions.ShowHidden) != 0;
                if (extraLines != null)
                {
                    buffer.Append(extraLines[0]);
                }

                // receiving1: receive first file
                var entry = entries == null ? singleEntry : entries.Next();
                // When entries is null, singleEntry is the only candidate and the loop runs at
                // most once, because the next assignment yields null.
                while (entry != null)
                {
                    // the client already knows the '.' and '..' directories, so they are not sent
                    if (entry.Name != "." && entry.Name != ".." && ((entry.Attributes & FileAttributes.Hidden) == 0 || listingType == DirectoryListingType.Standard || useDoubleBufferingForPreprocessing) && (wildcardExpression == null || wildcardExpression.IsMatch(entry.Name)))
                    {
                        switch (listingType)
                        {
                            case DirectoryListingType.Extended:
                            {
                                buffer.Append(FtpUtil.FormatListLine(entry, now, session.DateTimeSettings, userTriggered, outputBuilder));
                                break;
                            }
                            case DirectoryListingType.Standard:
                            {
                                buffer.Append(FtpUtil.FormatMachineListLine(entry, session.Context.Facts, userTriggered, outputBuilder));
                                break;
                            }
                            case DirectoryListingType.NameListing:
                            {
                                // Plain names are appended as they are, and every other name goes
                                // through FormatNameListLine.
                                if (FtpPath.IsPlain(entry.Name))
                                {
                                    buffer.Append(userTriggered ? " " + entry.Name : entry.Name);
                                }
                                else
                                {
                                    buffer.Append(FtpUtil.FormatNameListLine(entry, userTriggered, outputBuilder));
                                }
                                break;
                            }
                            default:
                            {
                                throw new FtpSessionException("Unsupported listing type.", true);
                            }
                        }
                        // Only entries that passed the filter and were formatted are counted.
                        session.Context.ListedItemCount++;

                        // Flushes in chunks once the buffer reaches DoubleBufferingTriggerLength,
                        // so a large directory is never held in memory all at once, and then
                        // clears the buffer for the next entries.
                        if (buffer.Length >= DoubleBufferingTriggerLength)
                        {
                            await transferWriter.WriteResponseAsync(buffer, asynchronous: !userTriggered).ConfigureAwait(false);
                            buffer.Clear();
                        }
                    }

                    // receiving2: receive another files
                    entry = entries == null ? null : entries.Next();
                }

                if (extraLines != null)
                {
                    buffer.Append(extraLines[1]);
                }

                // finish the response
                if (buffer.Length > 0)
                {
                    await transferWriter.WriteResponseAsync(buffer, asynchronous: !userTriggered).ConfigureAwait(false);
                }

                // a listing sent over the control channel doesn't wait for a transfer result
                if (userTriggered)
                {
                    // A control-channel listing counts as done once its lines are written.
                    return FtpResult.Success;
                }
                else
                {
                    return await channel.GetTransferResultAsync(true, null).ConfigureAwait(false);
                }
            }
            catch
            {
                // Any exception, including a failed check or an unsupported listing type, turns
                // off the commit so that FinishListing gets false instead of true.
                finishTransaction = false;
                throw;
            }
            finally
            {
                // Runs on every path, so the enumerator's transaction is always closed. It
                // receives a null enumerator when only singleEntry was listed.
                session.FinishListing(entries, finishTransaction);
            }
        }

        private async Task SendResponseAsync(ResponseBuffer buffer)
        {
            try
            {
                // Replies on the control channel are written with asynchronous set to false,
                // unlike data-channel listings.
                await this.responseWriter.WriteResponseAsync(buffer, asynchronous: false).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.ReportError(ex, "Unable to send response.", LogLevel.Info, false);
                throw new FtpSessionException(FtpErrorKind.ConnectionClosed, ex, false) { Handled = true };
            }
        }

        private async Task SendResponseAsync(string statusCode, string message)
        {
            try
            {
                // Writes a reply from a status code and message, with the same failure handling as
                // the other overloads.
                await this.responseWriter.WriteReplyAsync(statusCode, message).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.ReportError(ex, "Unable to send response.", LogLevel.Info, false);
                throw new FtpSessionException(FtpErrorKind.ConnectionClosed, ex, false) { Handled = true };
            }
        }

        #endregion


        #region standard service

        /// <summary>
        /// Negotiates a secured session FTP, to secure the data transfer and command channel.
        /// </summary>
        private async Task<bool> NegotiateTlsSessionAsync()
        {
            // The state changes before the handshake starts and stays NegotiatingTls until the
            // handshake either succeeds or fails.
            this.SetState(FtpState.NegotiatingTls);
            try
            {
                // Negotiate TLS.
                await this.ControlChannel.NegotiateTlsAsync(this.TlsSettings).ConfigureAwait(false);

                // TLS negotiation succeeded.
                this.SetState(FtpState.Running);
                return true;
            }
            catch (Exception ex)
            {
                // A failed handshake moves the session to EndingSession and logs the error. The
                // exception is not rethrown, and false is returned instead.
                this.SetState(FtpState.EndingSession);

                this.ReportError(ex, "Unable to negotiate FTP over TLS.", LogLevel.Info, false);

                // error during negotiation
                return false;
            }
        }

        #endregion
    }
}
