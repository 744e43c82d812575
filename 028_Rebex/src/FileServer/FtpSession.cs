/*
 * Handles FTP session commands for changing directory, deleting, listing features and help,
 * directory listings, and reading or setting modification times. Each handler resolves the
 * client's name against the session's currentDirectory through pathHelper, queries or changes
 * fileSystem, and answers with SendReplyAsync. Multiline answers are built in the shared reply
 * buffer, which is cleared before use. A listing does not send its data here: it hands the items
 * and data channel to a transfer kept in activeTransfer.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex.IO;

namespace FileServer
{
	internal partial class FtpSession : SessionBase, IDisposable, IFtpSession, IFtpCommandTarget
	{
		/// <summary>
		/// currentDirectory changes only when the combined path exists and is a directory;
		/// otherwise an error is sent and the session stays where it was.
		/// </summary>
		private async Task ChangeDirectoryAsync(string name)
		{
			string path = pathHelper.Combine(currentDirectory, name);
			FileItemInfo item = fileSystem.GetItem(path);
			if (item == null || item.ItemType != ItemType.Directory)
			{
				await SendReplyAsync(StringTable.Get(3512)).ConfigureAwait(false);
				return;
			}
			currentDirectory = path;
			await SendReplyAsync(StringTable.Get(4666), ReplyText.QuotePath(path)).ConfigureAwait(false);
		}

		/// <summary>
		/// There is no existence check, so any failure in fileSystem.Delete propagates and the
		/// success reply is never sent.
		/// </summary>
		private async Task DeleteFileAsync(string name)
		{
			string path = pathHelper.Combine(currentDirectory, name);
			fileSystem.Delete(path);
			await SendReplyAsync(StringTable.Get(3473)).ConfigureAwait(false);
		}

		private async Task SendFeaturesAsync()
		{
			// The reply field is shared, so clearing it keeps lines from an earlier multiline
			// reply out of this one.
			reply.Clear();
			reply.AddLine(StringTable.Get(3470));
			reply.AddLine(StringTable.Get(3560));
			reply.AddLine(StringTable.Get(3545));
			reply.AddLine(StringTable.Get(3551));
			reply.AddLine(StringTable.Get(3525));
			reply.AddLine(StringTable.Get(3531));
			reply.AddLine(StringTable.Get(3377));
			reply.AddLine(StringTable.Get(3383));
			reply.AddLine(StringTable.Get(3389));
			// This is the only feature line that carries a value, formatted from featureOptions.
			reply.AddLine(StringTable.Get(3363), FeatureFormatter.Format(featureOptions));
			reply.AddLine(StringTable.Get(3373));
			reply.AddLine(StringTable.Get(3347));
			reply.AddLine(StringTable.Get(3353));
			reply.AddLine(StringTable.Get(3359));
			reply.AddLine(StringTable.Get(3336));
			reply.AddLine(StringTable.Get(3447));
			reply.AddLine(StringTable.Get(3453));
			reply.AddLine(StringTable.Get(3427));
			reply.AddLine(StringTable.Get(3433));
			await SendMultilineReplyAsync(reply, false).ConfigureAwait(false);
		}

		private async Task SendHelpAsync(string topic)
		{
			reply.Clear();
			// With no topic, every CommandTable entry is listed with its name padded to four
			// characters, so "CWD" becomes "CWD ".
			if (TextUtil.IsNullOrEmpty(topic))
			{
				reply.AddLine(StringTable.Get(3408));
				foreach (KeyValuePair<string, CommandInfo> entry in CommandTable.Commands)
				{
					reply.AddLine(TextUtil.Format(StringTable.Get(3400), entry.Key.PadRight(4), entry.Value.Description));
				}
				reply.AddLine(StringTable.Get(3253));
			}
			else
			{
				// The topic is trimmed before lookup, and an unknown topic echoes back its command
				// and detail.
				HelpTopic help = new HelpTopic(topic.Trim());
				if (!help.IsKnown)
				{
					reply.AddLine(StringTable.Get(3260), help.Command, help.Detail);
				}
				else
				{
					reply.AddLine(StringTable.Get(3244), help);
				}
			}
			await SendMultilineReplyAsync(reply, false).ConfigureAwait(false);
		}

		private async Task SendListingAsync(ListingKind kind, string argument)
		{
			// These are declared outside the try so the finally block can release them.
			FileItemInfo singleItem = null;
			ItemCollection items = null;
			bool started = false;
			try
			{
				if (!await CheckReadyAsync(true).ConfigureAwait(false))
				{
					return;
				}
				Regex filter = null;
				// Except for MachineList, an argument that forms a wildcard pattern lists
				// currentDirectory through the filter; any other argument is combined into the
				// path.
				string path = kind != ListingKind.MachineList && FtpUtil.TryCreateWildcardRegex(argument, out filter) ? currentDirectory : pathHelper.Combine(currentDirectory, argument);
				FileItemInfo item = fileSystem.GetItem(path);
				// The item is rejected if it is missing, is neither a file nor a directory, or is
				// a file in a MachineList when settings forbid that.
				if (item == null
					|| (item.ItemType != ItemType.Directory && item.ItemType != ItemType.File)
					|| (item.ItemType == ItemType.File && kind == ListingKind.MachineList && !settings.AllowFileInMachineListing))
				{
					await SendReplyAsync(StringTable.Get(3512)).ConfigureAwait(false);
					return;
				}
				if (item.ItemType == ItemType.Directory)
				{
					items = fileSystem.GetItems(path, null);
				}
				else
				{
					singleItem = item;
				}
				if (!await PrepareDataConnectionAsync().ConfigureAwait(false))
				{
					return;
				}
				DataChannel channel = await OpenDataChannelAsync().ConfigureAwait(false);
				if (channel == null)
				{
					return;
				}
				// Once the transfer starts it owns items and the channel, and started stops the
				// finally block from releasing them.
				activeTransfer = StartListingTransfer(channel, kind, items, singleItem, filter);
				started = true;
			}
			finally
			{
				// An early return or an exception before the transfer starts releases the items
				// and closes the data connection.
				if (!started)
				{
					ReleaseItems(items, started);
					await CloseDataConnectionAsync().ConfigureAwait(false);
				}
			}
		}

		private async Task ModificationTimeAsync(string argument, bool modifyCommand)
		{
			// A set request is fourteen digits, a space, then a name, which is taken from index 15
			// onward.
			if (argument.Length > 14 && argument[14] == ' ' && TextUtil.IsDigits(argument, 0, 14))
			{
				string name = argument.Substring(15);
				string path = pathHelper.Combine(currentDirectory, name);
				if (fileSystem.GetItem(path) == null)
				{
					await SendReplyAsync(StringTable.Get(3313)).ConfigureAwait(false);
					return;
				}
				DateTime newTime = FtpUtil.ParseTimestamp(argument).ToUniversalTime();
				// Only the last-write time is filled in; every other field is null.
				FileItemInfo info = new FileItemInfo(null, null, null, null, null, newTime, null);
				fileSystem.SetItemInfo(path, info);
				// The item is read back so the reply shows the time the file system stored, not
				// the time requested.
				FileItemInfo updated = fileSystem.GetItem(path);
				if (updated == null)
				{
					await SendReplyAsync(StringTable.Get(3313)).ConfigureAwait(false);
					return;
				}
				DateTime modified = updated.LastWriteTime.ToUniversalTime();
				if (modifyCommand)
				{
					await SendReplyAsync(StringTable.Get(3310), modified, ReplyText.Escape(name)).ConfigureAwait(false);
				}
				else
				{
					await SendReplyAsync(StringTable.Get(3123), modified).ConfigureAwait(false);
				}
			}
			else if (modifyCommand)
			{
				await SendReplyAsync(StringTable.Get(4674)).ConfigureAwait(false);
			}
			else
			{
				// Without a timestamp prefix, the whole argument is the name and its current time
				// is reported.
				string path = pathHelper.Combine(currentDirectory, argument);
				FileItemInfo item = fileSystem.GetItem(path);
				if (item == null)
				{
					await SendReplyAsync(StringTable.Get(3313)).ConfigureAwait(false);
					return;
				}
				await SendReplyAsync(StringTable.Get(3123), item.LastWriteTime.ToUniversalTime()).ConfigureAwait(false);
			}
		}
	}
}
