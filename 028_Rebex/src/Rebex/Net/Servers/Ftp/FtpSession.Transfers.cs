/*
 * Carries out the data side of an FTP session: directory listings, file downloads and file
 * uploads. RetrieveFileAsync and StoreFileAsync check access, open the file (seeking to a restart
 * offset or to the end), send the opening reply and open a data connection. They then hand a copy
 * task, SendFileDataAsync or ReceiveFileDataAsync, to _state.StartTransfer. If a step returns
 * early or throws before that hand-off, they close the file and reset the transfer themselves;
 * after it, the copy task owns the stream and closes it through CloseFileAsync. SendListingAsync
 * formats entries as LIST, MLSD or NLST lines, writes them in batches, and can write over the
 * control connection instead of a data connection.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace Rebex.Net.Servers.Ftp
{
    internal partial class FtpSession : ServerSessionBase, IServerSession, ITransferHost, ISessionContext
    {

        /// <summary>
        /// Sends the listing of the specified entries to the client.
        /// </summary>
        /// <param name="dataConnection">The connection the listing is written to.</param>
        /// <param name="extraLines">Optional header and footer lines that enclose the listing.</param>
        /// <param name="options">Listing options.</param>
        /// <param name="entries">The entries to list, or <c>null</c> if only <paramref name="singleEntry"/> is listed.</param>
        /// <param name="singleEntry">The single entry to list when <paramref name="entries"/> is <c>null</c>.</param>
        /// <param name="type">Indicates how the output is going to look like.</param>
        /// <param name="filter">Mask pattern of files that will be returned to the client.</param>
        private async Task<TransferResult> SendListingAsync(
            DataConnection dataConnection,
            ListingLines extraLines,
            ListingOptions options,
            FtpListItemEnumerator entries,
            FtpListItem singleEntry,
            ListingType type,
            Regex filter)
        {
            // When the data connection is the control connection itself, the listing is sent
            // inline: the start message is not logged, plain NLST names get a leading space, and
            // no connection is shut down at the end.
            bool overControlConnection = ReferenceEquals(dataConnection, _controlConnection);
            // Set only after the listing and the shutdown succeed; EndListing receives it so it
            // can tell a finished listing from one cut short by an exception.
            bool completed = false;
            try
            {
                // extraLines must hold exactly two lines: index 0 is written before the entries
                // and index 1 after them.
                if (extraLines != null && extraLines.Count != 2)
                    throw new InvalidOperationException("Unexpected number of response extra lines.");

                //logging of information about the transfer
                if (!overControlConnection)
                    FtpHelpers.LogInfo(dataConnection.Logger, "Data transfer started.");

                var writer = new ListingWriter(dataConnection, _settings.Encoding);
                // A single timestamp is taken for the whole listing, so every LIST line is
                // formatted against the same current time.
                var timestamp = DateTime.Now;

                var lines = CreateListingLines();
                var sb = new StringBuilder();

                bool showHidden = (options & ListingOptions.IncludeHiddenFiles) != 0;

                if (extraLines != null)
                    lines.Add(extraLines[0]);

                // When entries is null, only singleEntry is processed; each advance step then
                // yields null, so the loop body runs at most once.
                FtpListItem entry = entries == null ? singleEntry : entries.GetNext();
                while (entry != null)
                {
                    // Because && binds tighter than ||, an entry is skipped if it is "." or "..",
                    // if it is hidden while the type is not MLSD and hidden files were not
                    // requested, or if a filter is given and does not match its name. Hidden
                    // entries are therefore never dropped from MLSD output.
                    if (entry.Name == "." || entry.Name == ".." || ((entry.Attributes & FileAttributes.Hidden) != 0) && (type != ListingType.Mlsd) &&
                        !showHidden || (filter != null && !filter.IsMatch(entry.Name)))
                    {
                        // The entry must be advanced before continue, or the loop would test the
                        // same entry forever.
                        entry = entries == null ? null : entries.GetNext();
                        continue;
                    }

                    switch (type)
                    {
                        case ListingType.List:
                            lines.Add(FtpHelpers.FormatListLine(entry, timestamp, DateFormat, overControlConnection, sb));
                            break;
                        case ListingType.Mlsd:
                            lines.Add(FtpHelpers.FormatMlsdLine(entry, _state.MlstFacts, overControlConnection, sb));
                            break;
                        case ListingType.Nlst:
                            // Names that IsPlainName accepts are written as they are; any other
                            // name is formatted by FormatNameLine.
                            if (FtpListProcessor.IsPlainName(entry.Name))
                            {
                                lines.Add(overControlConnection ? " " + entry.Name : entry.Name);
                            }
                            else
                            {
                                lines.Add(FtpHelpers.FormatNameLine(entry, overControlConnection, sb));
                            }
                            break;
                        default:
                            throw new FtpSessionException("Unsupported listing type.", true);
                    }

                    // Counts only entries that were actually formatted, not the ones skipped
                    // above.
                    _state.ItemsListed++;

                    // Pending lines are flushed once ListBuffer of them build up, which bounds
                    // memory for large directories. For example, with a ListBuffer of 100, 250
                    // entries go out as 100 and 100 here, and the last 50 are written after the
                    // loop along with the footer.
                    if (lines.LineCount >= ListBuffer)
                    {
                        await writer.WriteLinesAsync(lines, !overControlConnection).ConfigureAwait(false);
                        lines.Clear();
                    }
                    entry = entries == null ? null : entries.GetNext();
                }

                if (extraLines != null)
                    lines.Add(extraLines[1]);

                // The final write sends the remaining lines and the footer, and it is skipped when
                // nothing is pending.
                if (lines.LineCount > 0)
                {
                    await writer.WriteLinesAsync(lines, !overControlConnection).ConfigureAwait(false);
                }

                TransferResult result;
                // Over the control connection there is no separate connection to close, so the
                // result is simply Completed.
                if (overControlConnection)
                {
                    result = TransferResult.Completed;
                }
                else
                {
                    //close transfers and all associated streams
                    result = await dataConnection.ShutdownAndCloseAsync(true, default(CancellationToken?)).ConfigureAwait(false);
                }

                completed = true;
                return result;
            }
            finally
            {
                // EndListing runs whether the listing succeeds or throws, with completed telling
                // which.
                EndListing(entries, completed);
            }
        }


        ///<summary>
        /// Sends file to client.
        ///</summary>
        /// <param name="path">The path to the file to send.</param>
        private async Task RetrieveFileAsync(string path)
        {
            ServerFileStream stream = null;
            bool started = false;
            try
            {
                // On an early return the finally block still runs; it finds a null stream and only
                // resets the transfer.
                if (!await CheckAccessAsync(false).ConfigureAwait(false))
                    return;

                string fullPath = ResolvePath(_currentDirectory, path);
                // The file is opened before the opening reply is sent, so a failure to open it
                // surfaces before the client is told that data is coming.
                stream = _fileSystem.OpenFile(fullPath, FileMode.Open, FileAccess.Read);
                // A REST offset resumes the download at that byte; for example, an offset of 1000
                // skips the first 1000 bytes of the file.
                if (_state.RestartOffset > 0)
                    stream.Seek(SeekOrigin.Begin, _state.RestartOffset);

                if (!await SendOpeningReplyAsync().ConfigureAwait(false))
                    return;

                DataConnection dataConnection = await OpenDataConnectionAsync().ConfigureAwait(false);
                if (dataConnection == null)
                    return;

                // The copy task is created here and handed to _state. From this point it owns the
                // stream, so started keeps the finally block from closing the file.
                _state.StartTransfer(TransferDirection.Download, SendFileDataAsync(dataConnection, stream), fullPath);
                started = true;
            }
            finally
            {
                // Any early return or exception before the hand-off lands here: the file is closed
                // with completed false and the transfer state is reset.
                if (!started)
                {
                    await CloseFileAsync(stream, started).ConfigureAwait(false);
                    await ResetTransferAsync().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Copies the content of a file to the data connection.
        /// </summary>
        private async Task<TransferResult> SendFileDataAsync(DataConnection dataConnection, ServerFileStream stream)
        {
            bool completed = false;
            try
            {
                //logging of information about the transfer
                FtpHelpers.LogInfo(dataConnection.Logger, "Data transfer started.");

                // The byte count since the last progress message, and the tick at which the next
                // message is due, one minute after the start.
                long intermediateStatisticsBuffer = 0;
                long intermediateStatisticsTime = TickClock.Milliseconds + 60000;
                ArraySegment<byte> buffer = GetBuffer(FilesTransferBufferSize);
                while (true)
                {
                    int bytesRead = await stream.ReadAsync(buffer.Array, 0, buffer.Count).ConfigureAwait(false);
                    // A read of zero bytes marks the end of the file.
                    if (bytesRead <= 0)
                        break;

                    // Only the bytes actually read are sent, because the last read may fill just
                    // part of the buffer.
                    await dataConnection.WriteAsync(BufferUtil.Slice<byte>(buffer, bytesRead)).ConfigureAwait(false);

                    intermediateStatisticsBuffer += bytesRead;
                    // Progress is logged at most once a minute, and only when Info logging is on.
                    // The deadline advances in steps of 60000 ms from the start (60000, then
                    // 120000) rather than from the time of the last message, and the byte count
                    // resets only when a message is written.
                    if (LogUtil.IsEnabled(dataConnection.Logger, LogLevel.Info) && TickClock.Milliseconds > intermediateStatisticsTime)
                    {
                        FtpHelpers.LogInfo(dataConnection.Logger, "...{0} bytes transferred (total: {1})...", intermediateStatisticsBuffer, dataConnection.BytesSent);
                        intermediateStatisticsBuffer = 0;
                        intermediateStatisticsTime += 60000;
                    }
                }

                //logging of information about the transfer
                FtpHelpers.LogInfo(dataConnection.Logger, "Total bytes transferred: {0}.", dataConnection.BytesSent);

                //close transfers and all associated streams
                TransferResult result = await dataConnection.ShutdownAndCloseAsync(true, default(CancellationToken?)).ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                // Always closes the file; completed is true only if the copy and the connection
                // shutdown both succeeded.
                await CloseFileAsync(stream, completed).ConfigureAwait(false);
            }
        }


        ///<summary>
        /// Receives file from client.
        ///</summary>
        /// <param name="append">If <c>true</c>, the received data is appended to the target file.</param>
        /// <param name="command">The FTP command being processed.</param>
        /// <param name="path">The path to the target.</param>
        private async Task StoreFileAsync(bool append, string command, string path)
        {
            ServerFileStream stream = null;
            bool started = false;
            try
            {
                if (!await CheckAccessAsync(false).ConfigureAwait(false))
                    return;

                // An append cannot be combined with a pending REST offset; the 501 reply names the
                // command that was rejected.
                if (_state.RestartOffset > 0 && append)
                {
                    await SendReplyAsync("501 Command '{0}' not allowed with 'REST'.", command).ConfigureAwait(false);
                    return;
                }

                string fullPath = ResolvePath(_currentDirectory, path);
                // There are three ways to open the file. Append opens or creates it and seeks to
                // the end; a REST offset opens or creates it and seeks to the offset, keeping the
                // data before it; otherwise Create makes a new file or truncates an existing one.
                if (append)
                {
                    stream = _fileSystem.OpenFile(fullPath, FileMode.OpenOrCreate, FileAccess.Write);
                    stream.Seek(SeekOrigin.End, 0);
                }
                else if (_state.RestartOffset > 0)
                {
                    stream = _fileSystem.OpenFile(fullPath, FileMode.OpenOrCreate, FileAccess.Write);
                    stream.Seek(SeekOrigin.Begin, _state.RestartOffset);
                }
                else
                {
                    stream = _fileSystem.OpenFile(fullPath, FileMode.Create, FileAccess.Write);
                }

                if (!await SendOpeningReplyAsync().ConfigureAwait(false))
                    return;

                DataConnection dataConnection = await OpenDataConnectionAsync().ConfigureAwait(false);
                if (dataConnection == null)
                    return;

                // After this hand-off ReceiveFileDataAsync owns the stream and closes it when the
                // upload ends.
                _state.StartTransfer(TransferDirection.Upload, ReceiveFileDataAsync(dataConnection, stream), fullPath);
                started = true;
            }
            finally
            {
                if (!started)
                {
                    await CloseFileAsync(stream, started).ConfigureAwait(false);
                    await ResetTransferAsync().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Copies the data received over the data connection to a file.
        /// </summary>
        private async Task<TransferResult> ReceiveFileDataAsync(DataConnection dataConnection, ServerFileStream stream)
        {
            bool completed = false;
            try
            {
                //logging of information about the transfer
                FtpHelpers.LogInfo(dataConnection.Logger, "Data transfer started.");

                long intermediateStatisticsBuffer = 0;
                long intermediateStatisticsTime = TickClock.Milliseconds + 60000;
                ArraySegment<byte> buffer = GetBuffer(FilesTransferBufferSize);
                while (true)
                {
                    int bytesRead = await dataConnection.ReadAsync(buffer).ConfigureAwait(false);
                    // A read of zero or fewer bytes means the client has finished sending, which
                    // ends the upload.
                    if (bytesRead <= 0)
                        break;

                    // Only the received bytes are written, not the whole buffer.
                    await stream.WriteAsync(buffer.Array, 0, bytesRead).ConfigureAwait(false);

                    intermediateStatisticsBuffer += bytesRead;
                    if (LogUtil.IsEnabled(dataConnection.Logger, LogLevel.Info) && TickClock.Milliseconds > intermediateStatisticsTime)
                    {
                        FtpHelpers.LogInfo(dataConnection.Logger, "...{0} bytes transferred (total: {1})...", intermediateStatisticsBuffer, dataConnection.BytesReceived);
                        intermediateStatisticsBuffer = 0;
                        intermediateStatisticsTime += 60000;
                    }
                }

                //logging of information about the transfer
                FtpHelpers.LogInfo(dataConnection.Logger, "Total bytes transferred: {0}.", dataConnection.BytesReceived);

                //close transfers and all associated streams
                TransferResult result = await dataConnection.ShutdownAndCloseAsync(false, default(CancellationToken?)).ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                // The file is closed whatever happens; completed tells the stream whether the
                // upload finished normally.
                await CloseFileAsync(stream, completed).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Closes a file.
        /// </summary>
        /// <param name="stream">The file to close, or <c>null</c>.</param>
        /// <param name="completed">Whether the transfer has completed.</param>
        private async Task CloseFileAsync(ServerFileStream stream, bool completed)
        {
            // The stream is null when the failure came before the file was opened, so there is
            // nothing to close.
            if (stream == null)
                return;

            try
            {
                await ((IAsyncClosable)stream).CloseAsync(completed).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Close errors are logged and not rethrown, so a failure while closing inside a
                // finally block does not replace the original exception or the transfer result.
                LogError("An error occurred while closing file: {0}", ex, true);
            }
        }
    }
}
