/*
 * Parses IMAP FETCH responses into message collections and section downloads, appends messages to
 * folders, and logs a session in through one of several SASL mechanisms or LOGIN. ParseFetchLine
 * turns each response line into a message number, an optional unique id and a key/value item list.
 * FillMessageList then admits each item according to the requested ImapListFields and prunes
 * messages through RemoveFilteredMessage. The public Login overloads validate their arguments,
 * choose a mechanism and call Authenticate inside BeginOperation/EndOperation, with
 * HandleOperationFailure applied to errors. Authenticate dispatches to one Authenticate* method,
 * then records the user name, capabilities and _authenticated, and may turn on DEFLATE compression
 * and UIDONLY.
 */
namespace Rebex.Net
{
	using System;
	using System.Globalization;
	using System.IO;
	using Rebex;

	/// <summary>
	/// Provides methods and properties required for accessing the Internet Message Access Protocol (IMAP) version 4rev1.
	/// </summary>
	public partial class Imap : NetworkSession, IDisposable
	{
		/// <summary>
		/// Parses a FETCH or UID FETCH response line into its list of items.
		/// </summary>
		/// <param name="line">Response line.</param>
		/// <param name="response">ImapResponse.</param>
		/// <param name="encoding">Encoding.</param>
		/// <param name="validityId">Folder validity id.</param>
		/// <param name="number">Message number.</param>
		/// <param name="uniqueId">Message identifier.</param>
		/// <returns>The list of items or null if the line is not a FETCH response.</returns>
		private static lagni.ResponseList ParseFetchLine(
			ImapResponseLine line,
			ImapResponse response,
			System.Text.Encoding encoding,
			uint validityId,
			out int number,
			out string uniqueId)
		{

			// Any line whose code is neither FETCH nor UIDFETCH yields null with both outputs
			// cleared, and callers treat that as a line to skip rather than an error.
			if (line.Code != "FETCH" && line.Code != "UIDFETCH")
			{
				number = 0;
				uniqueId = null;
				return null;
			}

			// The parameters must be exactly two items, the message number and a parenthesized
			// item list; any other count is a parse error.
			lagni.ResponseList parameters = lagni.ResponseList.Parse(line.Parameters, response, encoding);
			if (parameters.Count != 2)
			{
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
			}

			// -1 is the fallback when the first item is not a number, so an unparsable number and
			// a zero number both fail the following check.
			number = lagni.ImapStringTools.ParseInt(parameters.GetString(0), -1);
			if (number < 1)
			{
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
			}
			// For UIDFETCH lines the leading number is treated as a UID and combined with the
			// folder validity id into the unique id string. For plain FETCH it is a sequence
			// number and uniqueId stays null. For example, number 12 with validity 500 gives
			// BuildUniqueId(500, 12) while number remains 12.
			if (line.Code == "UIDFETCH")
			{
				uniqueId = ImapMessageSet.BuildUniqueId(validityId, number);
			}
			else
			{
				uniqueId = null;
			}

			// The second item must itself be a list; a string or literal in that position is
			// rejected rather than returned.
			parameters = parameters.GetItem(1) as lagni.ResponseList;
			if (parameters == null)
			{
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
			}

			return parameters;
		}

		/// <summary>
		/// Stores the body of the requested message part into the message info.
		/// </summary>
		/// <param name="info">Message info.</param>
		/// <param name="part">Message part.</param>
		/// <param name="response">Response.</param>
		/// <param name="encoding">Encoding.</param>
		private static void SetMessagePartBody(
			ImapMessageInfo info,
			ImapMessagePart part,
			ImapResponse response,
			System.Text.Encoding encoding)
		{

			// The key to match is the section name without the PEEK modifier, so section "1.2"
			// gives "BODY[1.2]"; the comparison below ignores case.
			string prefix = "BODY[" + part.SectionId + "]";
			foreach (ImapResponseLine line in response.GetResponseLines())
			{
				lagni.ResponseList itemList = ParseFetchItems(line, response, encoding);
				if (itemList != null)
				{
					// Items alternate key and value, and stopping at Count - 1 guarantees that
					// each key has a following value, so a trailing unpaired item is ignored. With
					// five items, the pairs (0,1) and (2,3) are read and item 4 is skipped.
					for (int item = 0; item < itemList.Count - 1; item += 2)
					{
						string key = itemList.GetString(item);
						if (key != null && String.Compare(key, prefix, StringComparison.OrdinalIgnoreCase) == 0)
						{
							object value = itemList.GetItem(item + 1);
							// GetImapBody turns the raw value into a stream, and a null result
							// leaves the message info untouched. A match is stored under "BODY."
							// followed by the upper-cased text type of the part.
							Stream body = part.GetImapBody(value);
							if (body != null)
							{
								info.SetFieldContent("BODY." + part.TextType.ToUpperInvariant(), body);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Merges every FETCH line of a response into messages, keyed by unique id when the line
		/// carried one and by sequence number otherwise. Each message is first registered with a
		/// null key and value, so it exists even when none of its items pass the field filter. Then
		/// each key/value pair allowed by fields is passed on. A partialSize of zero or more maps
		/// partial body keys back to "BODY[]" so that they count as the raw message.
		/// </summary>
		private static void FillMessageList(
			ImapMessageCollection messages,
			ImapMessageSet resultFilter,
			ImapResponse response,
			ImapListFields fields,
			uint validityId,
			System.Text.Encoding encoding,
			long partialSize,
			ImapSettings settings)
		{

			// splitKeepHeaders is passed unchanged to every AddOrUpdate call made for this
			// response.
			bool splitKeepHeaders = settings.IgnoreUnparsableHeaders;

			foreach (ImapResponseLine line in response.GetResponseLines())
			{
				int number;
				string uniqueId;
				lagni.ResponseList itemList = ParseFetchLine(line, response, encoding, validityId, out number, out uniqueId);
				// A line that is not a FETCH response, or whose message the result filter rejects,
				// is skipped before anything is added.
				if (itemList == null || RemoveFilteredMessage(messages, resultFilter, number, uniqueId))
				{
					continue;
				}

				if (uniqueId != null)
				{
					messages.AddOrUpdateByUniqueId(uniqueId, null, null, fields, splitKeepHeaders);
				}
				else
				{
					messages.AddOrUpdateBySequenceNumber(number, null, null, fields, splitKeepHeaders);
				}

				bool allAttributesProcessed = true;
				// The loop also stops once allAttributesProcessed turns false, which happens only
				// when the UID item shows the message is filtered out; the remaining items of that
				// line are then ignored.
				for (int item = 0; item < itemList.Count - 1 && allAttributesProcessed; item += 2)
				{
					string key = itemList.GetString(item);
					if (key == null)
					{
						continue;
					}

					// Keys are upper-cased once here, so the switch and the partial-size checks
					// below do not depend on the case the server used.
					key = key.ToUpperInvariant();
					// A negative partialSize turns the rewrite off. With partialSize 0, the key
					// "BODY[TEXT]<0>" starts with "BODY[" and ends with "<0>", so it becomes
					// "BODY[]" and is then accepted only when RawMessage was requested.
					if (partialSize >= 0)
					{
						if ((key.StartsWith("BODY[", StringComparison.Ordinal) ||
							key.StartsWith("BODY.PEEK[]<", StringComparison.Ordinal) ||
							key.StartsWith("RFC822", StringComparison.Ordinal)) && key.EndsWith("<" + partialSize.ToString() + ">", StringComparison.Ordinal))
						{
							key = "BODY[]";
						}
					}
					object value = itemList.GetItem(item + 1);

					switch (key)
					{
						case "UID":
						{
							// The UID value must parse to a non-zero unsigned number; 0 is the
							// parse fallback, so a non-numeric or zero UID raises a parse error.
							uint uid = lagni.ImapStringTools.ParseUInt(lagni.ResponseList.ItemToString(value, Rebex.EncodingTools.ASCII), 0);
							if (uid == 0)
							{
								throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
							}

							// The numeric UID is replaced by the encoded unique id string, and
							// that string is what gets stored under the "UID" key.
							value = ImapMessageSet.EncodeUniqueId(validityId, uid);

							// A plain FETCH line learns its unique id only here, so the filter is
							// checked again. When the filter rejects the message, it has already
							// been removed and the rest of this line is dropped.
							if (RemoveFilteredMessage(messages, resultFilter, number, (string)value))
							{
								allAttributesProcessed = false;
								continue;
							}
							break;
						}
						// Each case below forwards its item only when the matching ImapListFields
						// bit is set; otherwise continue moves on to the next pair without storing
						// the item. Unknown keys fall to default and are always dropped.
						case "RFC822.SIZE":
							if ((fields & ImapListFields.Length) != ImapListFields.Length)
							{
								continue;
							}
							break;
						case "FLAGS":
							if ((fields & ImapListFields.Flags) != ImapListFields.Flags)
							{
								continue;
							}
							break;
						case "INTERNALDATE":
							if ((fields & ImapListFields.ReceivedDate) != ImapListFields.ReceivedDate)
							{
								continue;
							}
							break;
						case "BODY[HEADER]":
						case "BODY.PEEK[HEADER]":
						case "RFC822.HEADER":
							// Header items are also kept when fields equals MessageStructure
							// exactly; merely containing that bit is not enough.
							if ((fields & ImapListFields.FullHeaders) != ImapListFields.FullHeaders &&
								fields != ImapListFields.MessageStructure)
							{
								continue;
							}
							break;
						case "ENVELOPE":
							if ((fields & ImapListFields.Envelope) != ImapListFields.Envelope)
							{
								continue;
							}
							break;
						case "BODY":
							// BODY structure is kept when either the Body bit or the
							// MessageStructure bit is set, unlike the header case, which compares
							// MessageStructure by equality.
							if ((fields & ImapListFields.Body) != ImapListFields.Body &&
								(fields & ImapListFields.MessageStructure) != ImapListFields.MessageStructure)
							{
								continue;
							}
							break;
						case "BODY[]":
						case "BODY.PEEK[]":
						case "RFC822":
							// The RawMessage flag comes from ImapListFieldsExt and is tested
							// against the same fields value.
							if ((fields & ImapListFieldsExt.RawMessage) != ImapListFieldsExt.RawMessage)
							{
								continue;
							}
							break;
						default:
							continue;
					}

					// The same id used for the first registration is used for each item update, so
					// all items of one line land on the same message.
					if (uniqueId != null)
					{
						messages.AddOrUpdateByUniqueId(uniqueId, key, value, fields, splitKeepHeaders);
					}
					else
					{
						messages.AddOrUpdateBySequenceNumber(number, key, value, fields, splitKeepHeaders);
					}
				}
			}
		}

		/// <summary>
		/// Detects if the message should be removed from collections based on resultFilter.
		/// If the message should be removed, it is.
		/// </summary>
		/// <param name="messages">Messages.</param>
		/// <param name="resultFilter">Result filter.</param>
		/// <param name="number">Message number.</param>
		/// <param name="uniqueId">Unique identifier or null if not specified.</param>
		/// <returns>bool.</returns>
		private static bool RemoveFilteredMessage(
			ImapMessageCollection messages,
			ImapMessageSet resultFilter,
			int number,
			string uniqueId)
		{

			// With no collection, no filter, or a filter flagged by IsLast, nothing is ever
			// removed.
			if (messages == null || resultFilter == null || resultFilter.IsLast)
			{
				return false;
			}

			// With a unique-id filter, only lines that carry a unique id can be tested, and lines
			// without one are kept. The stored message is looked up by unique id first and by
			// sequence number as a fallback, since it may have been registered by number earlier.
			if (resultFilter.IsUniqueIdSet)
			{
				if (uniqueId != null && !resultFilter.Contains(uniqueId))
				{
					ImapMessageInfo existing = messages.Find(uniqueId);
					if (existing == null && number > 0)
					{
						existing = messages.Find(number);
					}
					if (existing != null)
					{
						messages.Remove(existing);
					}
					return true;
				}
			}
			else
			{
				// With a sequence-number filter, the test applies only to lines without a unique
				// id. True is returned whenever the filter rejects the message, whether or not a
				// stored copy was found and removed.
				if (uniqueId == null && !resultFilter.Contains(number))
				{
					ImapMessageInfo existing = messages.Find(number);
					if (existing != null)
					{
						messages.Remove(existing);
					}
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Downloads one body section of the messages in set into decodedOutput, decoding the
		/// section's transfer encoding on the way, and returns true once the data has been written
		/// and the stream closed. When partial is set, the section is fetched in 65536-byte chunks
		/// and requested again at the next offset until a chunk comes back empty. False means no
		/// matching item was found, or the server returned something other than bytes or an empty
		/// string.
		/// </summary>
		private bool DownloadMessagePart(ImapMessageSet set, string section, bool partial, Stream decodedOutput)
		{
			ImapMessagePart msgPart = ImapMessagePart.FromImapId(section);
			// The decoding stream replaces the parameter, so every write and the final Close below
			// go through this wrapper. On a false return or an exception it is not closed here.
			decodedOutput = msgPart.TransferEncodingHeader.CreateDecodingStream(decodedOutput);

			BeginOperation();
			try
			{
				CheckAuthenticated();

				// A selected folder is needed both for the command and for the ValidityId used to
				// build unique-id sets.
				if (_currentFolder == null)
				{
					throw new InvalidOperationException("No folder is selected.");
				}

				int offset = 0;
				int chunkSize = 65536;

				while (true)
				{
					// BODY.PEEK fetches the section without setting the \Seen flag. For section
					// "1.2" in partial mode at offset 0, the attribute text becomes
					// "BODY.PEEK[1.2]<0.65536>".
					System.Text.StringBuilder attributes = new System.Text.StringBuilder();
					attributes.Append("BODY");
					attributes.Append(".PEEK");
					attributes.Append("[");
					attributes.Append(msgPart.SectionId);
					attributes.Append("]");
					if (partial)
					{
						attributes.Append("<");
						attributes.Append(offset.ToString(CultureInfo.InvariantCulture));
						attributes.Append(".");
						attributes.Append(chunkSize.ToString(CultureInfo.InvariantCulture));
						attributes.Append(">");
					}

					// The message set and the command are rebuilt for every chunk; unique-id sets
					// use UID FETCH and sequence sets use FETCH.
					uint currentValidityId = (uint)_currentFolder.ValidityId;
					System.Text.StringBuilder messageSet = set.BuildString(currentValidityId);

					string command;
					if (set.IsUniqueIdSet)
					{
						command = "UID FETCH";
					}
					else
					{
						command = "FETCH";
					}

					ImapResponse response = ExecuteCommand(command, new object[]{messageSet, attributes});

					// The server answers with the section name without PEEK and, for a partial
					// fetch, with only the starting offset, so the key expected for the example
					// above is "BODY[1.2]<0>".
					string prefix = "BODY[" + msgPart.SectionId + "]";
					if (partial)
					{
						prefix = prefix + "<" + offset.ToString(CultureInfo.InvariantCulture) + ">";
					}
					// A HEADER.FIELDS section carries a field list that can arrive as several
					// items, so the key alone cannot be compared with prefix.
					bool isHeader = prefix.ToUpperInvariant().IndexOf("[HEADER.FIELDS", StringComparison.Ordinal) >= 0;

					bool readNextChunk = false;
					foreach (ImapResponseLine line in response.GetResponseLines())
					{
						lagni.ResponseList itemList = ParseFetchItems(line, response, EffectiveEncoding);
						if (itemList == null)
						{
							continue;
						}

						for (int item = 0; item < itemList.Count - 1; item += 2)
						{
							string key = itemList.GetString(item);
							if (key == null)
							{
								continue;
							}

							// When a key is the start of the expected name, the loop walks forward
							// to a "]" item and uses that "]" as both key and prefix, so the item
							// after it is read as the value. If no "]" follows, the rest of this
							// line is abandoned. prefix keeps the value "]" for the remaining
							// lines of this response.
							if (isHeader && prefix.StartsWith(key, StringComparison.Ordinal))
							{
								item = item + 1;
								prefix = null;
								for (; item < itemList.Count - 1; item = item + 1)
								{
									key = itemList.GetString(item);
									if (key == "]")
									{
										prefix = key;
										break;
									}
								}

								if (prefix == null)
								{
									break;
								}
							}

							if (String.Compare(key, prefix, StringComparison.OrdinalIgnoreCase) == 0)
							{
								object value = itemList.GetItem(item + 1);
								byte[] v = value as byte[];
								// A value that is neither bytes nor an empty string means the part
								// was not returned; an empty string counts as a zero-length body.
								if (v == null)
								{
									if ((value as string) != string.Empty)
									{
										// message part not returned
										return false;
									}
									else
									{
										v = new byte[0];
									}
								}

								decodedOutput.Write(v, 0, v.Length);

								// In partial mode, a non-empty chunk advances offset and leads to
								// the next request, while an empty chunk ends the download. offset
								// grows by at most chunkSize, so a full 65536-byte chunk at offset
								// 0 makes the next request "<65536.65536>".
								if (partial && v.Length != 0)
								{
									offset += Math.Min(chunkSize, v.Length);
									readNextChunk = true;
									break;
								}

								// Non-partial mode finishes after the first matching item; partial
								// mode reaches this point only with an empty chunk.
								decodedOutput.Close();
								return true;
							}
						}

						if (readNextChunk)
						{
							break;
						}
					}

					// If no matching item was found in this response, the loop ends and the method
					// returns false.
					if (!readNextChunk)
					{
						break;
					}
				}

				return false;
			}
			catch (Exception exception)
			{
				// HandleOperationFailure sees every failure before it is rethrown unchanged, and EndOperation always runs
				// afterwards, pairing with BeginOperation.
				HandleOperationFailure(exception);
				throw;
			}
			finally
			{
				EndOperation();
			}
		}


		/// <summary>
		/// Sends APPEND with the encoded folder name, the flags and keywords, an optional internal
		/// date and the stream content. It returns the new message's unique id when UIDPLUS is
		/// usable, and null otherwise.
		/// </summary>
		private string AppendStream(string folder, Stream input, ImapMessageFlags flags, Rebex.Mime.Headers.MailDateTime dateTime, params string[] keywords)
		{
			if (folder == null)
			{
				throw new ArgumentNullException("folder");
			}
			if (folder.Length == 0)
			{
				throw new ArgumentException("String cannot have zero length.", "folder");
			}
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}

			// Keywords are checked before anything is sent, so an invalid keyword fails without
			// any server round trip.
			lagni.ImapStringTools.CheckKeywords(keywords);

			// With no dateTime, null is passed in place of the formatted date.
			string formattedDate = dateTime == null ? null : lagni.ImapStringTools.FormatDate(dateTime);
			System.Text.StringBuilder formattedFlags = lagni.ImapStringTools.FormatFlagsAndKeywords(flags, keywords);

			ImapResponse response = ExecuteCommand("APPEND", new object[]{lagni.ImapStringTools.EncodeFolderName(folder), formattedFlags, formattedDate, input});

			// The UIDPLUS bit must be set in both _supportedExtensions and AllowedExtensions. Without it there is no
			// APPENDUID, and null is returned instead of an id.
			if ((_supportedExtensions & AllowedExtensions & ImapExtensions.UniqueIdPlus) == 0)
			{
				// we can only support next operations if the server supports UIDPLUS extension
				return null;
			}

			// server returns ID of the message as part of the append result
			ImapResponseLine appendUidResult = response.FindLine("OK", "APPENDUID");
			// Once UIDPLUS is usable, a missing APPENDUID code is treated as a protocol violation
			// instead of yielding null.
			if (appendUidResult == null || appendUidResult.Parameters == null)
			{
				throw new ImapException(lagni.adgom.uaohe("Missing expected '{0}' response.", "APPENDUID"), ImapExceptionStatus.ServerProtocolViolation);
			}

			lagni.ResponseList parameters = lagni.ResponseList.Parse(appendUidResult.Parameters, response, EffectiveEncoding);
			if (parameters.Count < 2)
			{
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
			}
			// UInt32.MaxValue is the parse fallback, so a validity or UID that is literally that
			// value is rejected as well. Parameters after the second are ignored. For "APPENDUID
			// 38505 3955" the result is EncodeUniqueId(38505, 3955).
			uint validityId = lagni.ImapStringTools.ParseUInt(parameters.GetString(0), UInt32.MaxValue);
			uint uniqueId = lagni.ImapStringTools.ParseUInt(parameters.GetString(1), UInt32.MaxValue);
			if (validityId == UInt32.MaxValue || uniqueId == UInt32.MaxValue)
			{
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
			}

			return ImapMessageSet.EncodeUniqueId(validityId, uniqueId);
		}

		/// <summary>
		/// Missing Date and Message-ID headers are set on the caller's message before saving, so
		/// this call changes the message object. The Date that was found or assigned, local time
		/// when assigned, is also sent as the APPEND internal date.
		/// </summary>
		private string AppendMimeMessage(string folder, Rebex.Mime.MimeMessage message, ImapMessageFlags flags, params string[] keywords)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			if (message.Date == null)
			{
				message.Date = new Rebex.Mime.Headers.MailDateTime(DateTime.Now);
			}
			if (message.MessageId == null)
			{
				message.MessageId = new Rebex.Mime.Headers.MessageId();
			}

			// The whole message is serialized into memory and rewound, so AppendStream sends it
			// from its first byte.
			MemoryStream cache = new MemoryStream();
			message.Save(cache);
			cache.Position = 0;

			return AppendStream(folder, cache, flags, message.Date, keywords);
		}


		/// <summary>
		/// Runs one authentication exchange and then the post-login steps. userName and password
		/// may be null on the credential-free paths. External receives userName as its argument,
		/// and OAuth20 receives only password, which by then holds the prepared initial response.
		/// </summary>
		private void Authenticate(string userName, string password, ImapAuthentication method, GssApiProvider sspiProvider)
		{
			ImapResponse response;
			switch (method)
			{
				case ImapAuthentication.Plain:
					response = AuthenticatePlain(userName, password);
					break;

				case ImapAuthentication.Login:
					response = AuthenticateLogin(userName, password);
					break;

				case ImapAuthentication.DigestMD5:
					response = AuthenticateDigestMd5(userName, password);
					break;

				case ImapAuthentication.CramMD5:
					response = AuthenticateCramMd5(userName, password);
					break;

				case ImapAuthentication.Ntlm:
				case ImapAuthentication.GssApi:
					response = AuthenticateSspi(method, userName, password, sspiProvider);
					break;

				case ImapAuthentication.ClearText:
					response = AuthenticateClearText(userName, password);
					break;

				case ImapAuthentication.External:
					response = AuthenticateExternal(userName);
					break;

				case ImapAuthentication.OAuth20:
					response = AuthenticateOAuth20(password);
					break;

				default:
					throw new ArgumentException("Unknown authentication method.", "method");
			}

			// UserName is set only after the mechanism method has returned.
			this.UserName = userName;

			// the success control response may include capaibilies
			ImapResponseLine line = response.FindLine("CAPABILITY", null);
			// An untagged CAPABILITY line is preferred; otherwise the capability list may arrive
			// as a response code inside the final OK line.
			if (line == null)
			{
				line = response.FindLine("OK", "CAPABILITY");
			}
			if (line != null)
			{
				ParseCapabilities(line.Parameters);
			}

			// _authenticated is set before the optional COMPRESS and ENABLE commands, so a failure
			// in either of them still leaves the session marked as logged in.
			_authenticated = true;

			// try compression extension
			if ((_supportedExtensions & AllowedExtensions & ImapExtensions.Compression) != 0)
			{
				string c = "COMPRESS";
				// COMPRESS DEFLATE is written and read directly, and CheckResponse is called with
				// false. The connection starts compressing only on an OK reply, and only after
				// that reply has been read uncompressed.
				string cmd = WriteCommand(c, "DEFLATE");

				// start deflate compression
				ImapResponse compressResponse = GetCommandResponse(c, ImapResponseKind.Command, cmd, false);
				CheckResponse(c, compressResponse, false);
				if (compressResponse.Code == ImapResponseCode.Ok)
				{
					WriteLog(LogLevel.Info, "Info", "Starting DEFLATE compression.");

					_connection.StartCompression();
				}
			}

			// try UIDONLY extension
			if ((_supportedExtensions & AllowedExtensions & ImapExtensions.UidOnly) != 0)
			{
				// ENABLE runs after any compression switch, so with DEFLATE active it already
				// travels compressed.
				ImapResponse uidOnlyResult = ExecuteCommand(false, "ENABLE", new object[]{"UIDONLY"});
				// _uidOnlyEnabled records whether UIDONLY is really enabled. A refusal only leaves it false.
				_uidOnlyEnabled = uidOnlyResult.Code == ImapResponseCode.Ok;
			}
		}

		/// <summary>
		/// CLEARTEXT authentication.
		/// </summary>
		/// <param name="userName">User userName.</param>
		/// <param name="password">Password.</param>
		/// <returns>ImapResponse.</returns>
		private ImapResponse AuthenticateClearText(string userName, string password)
		{
			string c = "LOGIN";
			// The real user name and password travel as command arguments, while the second
			// argument is a form of the command with the password replaced by asterisks.
			string cmd = WriteCommandMasked(c, "LOGIN " + userName + " **********", new object[]{userName, password});
			ImapResponse response = GetCommandResponse(c, ImapResponseKind.Command, cmd, false);
			CheckResponse(c, response);
			return response;
		}

		/// <summary>
		/// External authentication.
		/// </summary>
		/// <returns>ImapResponse.</returns>
		private ImapResponse AuthenticateExternal(string cert)
		{
			string c = "AUTHENTICATE";

			// The argument, when present, is sent as the EXTERNAL initial response, and null
			// becomes an empty string. The credential-free Login path always passes null here.
			if (cert == null)
				return ExecuteCommand(c, "EXTERNAL", "");

			return ExecuteCommand(c, "EXTERNAL", cert);
		}

		private ImapResponse AuthenticateOAuth20(string token)
		{
			string c = "AUTHENTICATE";

			// The token is sent as the XOAUTH2 initial response on the command line itself, and a
			// tagged reply is accepted as the result.
			System.Text.StringBuilder authString = new System.Text.StringBuilder(token);
			string cmd = WriteCommand(c, "XOAUTH2", authString);

			ImapResponse response = GetCommandResponse(c, ImapResponseKind.CommandOrContinuation, cmd, false);
			CheckResponse(c, response);

			string jsonError = null;

			// check for error
			if (response.Kind != ImapResponseKind.Command)
			{
				// A continuation instead of a tagged reply carries the server's error challenge,
				// which is parsed into jsonError and an error value. With no error value the
				// exception is an OperationFailure; otherwise it is a ProtocolError with the value
				// stored in Data["OAuth"]. Either way, the exception is thrown without answering
				// the continuation.
				string error = lagni.wabda.ParseErrorChallenge(response.Description, ref jsonError);
				if (error == null)
					throw new ImapException(jsonError, ImapExceptionStatus.OperationFailure);

				ImapException ex = new ImapException(jsonError, ImapExceptionStatus.ProtocolError);
				ex.Data["OAuth"] = error;
				throw ex;
			}

			return response;
		}

		/// <summary>
		/// PLAIN authentication.
		/// </summary>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <returns>ImapResponse.</returns>
		private ImapResponse AuthenticatePlain(string userName, string password)
		{
			string c = "AUTHENTICATE";
			// PLAIN waits for the server's continuation before it sends any credentials, instead
			// of using an initial response.
			string cmd = WriteCommand(c, "PLAIN");
			ImapResponse response = GetCommandResponse(c, ImapResponseKind.Continuation, cmd, false);
			CheckResponse(c, response);

			// A user name that already contains NUL is used as a ready-made identity pair.
			// Otherwise, for _serverType swnbk, a name with a '/' or '\' after its first '/', '@'
			// or '\' is split at its last '/' or '\'. For example, "a@d/b@d" has its first
			// separator at 1 and its last slash at 3, giving "b@d", NUL, "a@d". Any other name
			// gets an empty authorization identity in front.
			if (userName.IndexOf('\0') < 0)
			{
				bool ok = false;
				if (_serverType == lagni.xkxyx.swnbk)
				{
					int firstSlash = userName.IndexOfAny(new char[]{'/', '@', '\\'});
					if (firstSlash >= 0)
					{
						int backSlash = userName.LastIndexOfAny(new char[] { '/', '\\' });
						if (firstSlash < backSlash)
						{
							// string separated by slash(es): user@domain/user@domain/user
							// authorization identity is "last" "user@domain" in such a string
							userName = userName.Substring(backSlash + 1) + "\0" + userName.Substring(0, backSlash);
							ok = true;
						}
					}
				}

				if (!ok)
				{
					// empty authorization identity
					userName = '\0' + userName;
				}
			}

			// The payload is authzid NUL authcid NUL password, encoded as UTF-8 rather than
			// EffectiveEncoding, then base64-encoded and logged masked.
			byte[] userPass = System.Text.Encoding.UTF8.GetBytes(userName + '\0' + password);
			string userPassEncoded = Convert.ToBase64String(userPass, 0, userPass.Length);
			WriteContinuationMasked(userPassEncoded, "**********");

			response = GetCommandResponse(c, ImapResponseKind.Command, cmd, false);
			CheckResponse(c, response);
			return response;
		}

		/// <summary>
		/// DIGEST-MD5 authentication.
		/// </summary>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <returns>ImapResponse.</returns>
		private ImapResponse AuthenticateDigestMd5(string userName, string password)
		{
			// FIPS-only mode rejects this MD5-based mechanism before anything is sent.
			if (Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly)
				throw new ImapException("CramMD5 not supported in FIPS-compliant mode.", ImapExceptionStatus.OperationFailure);

			try
			{
				string c = "AUTHENTICATE";
				string cmd = WriteCommand(c, "DIGEST-MD5");
				ImapResponse response = GetCommandResponse(c, ImapResponseKind.Continuation, cmd, false);
				CheckResponse(c, response);

				// The server's first challenge initializes the digest state for service "imap".
				// The same state later verifies the server's second challenge through
				// CompareResponse.
				Rebex.Security.Cryptography.CryptMD5Digest authenticationState = new Rebex.Security.Cryptography.CryptMD5Digest(response.Description, "imap");
				string md5_1 = authenticationState.DigestMD5(userName, password);

				WriteContinuation(md5_1);
				response = GetCommandResponse(c, ImapResponseKind.Continuation, cmd, false);
				CheckResponse(c, response);

				if (!authenticationState.CompareResponse(response.Description))
				{
					throw new ImapException("Bad DIGEST-MD5 response was received from the server.", ImapExceptionStatus.OperationFailure);
				}

				// After the server's reply passes the check, an empty continuation completes the
				// exchange and the final tagged reply is read.
				WriteContinuation("");
				response = GetCommandResponse(c, ImapResponseKind.Command, cmd, false);
				CheckResponse(c, response);

				return response;
			}
			catch (System.Security.Cryptography.CryptographicException ce)
			{
				// Cryptographic errors from the digest code are rethrown as ImapException with
				// OperationFailure, keeping the original as the inner exception.
				throw new ImapException(ce.Message, ce, ImapExceptionStatus.OperationFailure);
			}
		}

		/// <summary>
		/// CRAM-MD5 authentication.
		/// </summary>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		private ImapResponse AuthenticateCramMd5(string userName, string password)
		{
			if (Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly)
				throw new ImapException("CramMD5 not supported in FIPS-compliant mode.", ImapExceptionStatus.OperationFailure);

			string c = "AUTHENTICATE";
			string cmd = WriteCommand(c, "CRAM-MD5");
			ImapResponse response = GetCommandResponse(c, ImapResponseKind.Continuation, cmd, false);
			CheckResponse(c, response);

			byte[] bytes = Convert.FromBase64String(response.Description);
			// The challenge is base64-decoded, read as text with EffectiveEncoding and encoded
			// again with it for hashing, so the hashed bytes depend on that round trip.
			string serverChallenge = EffectiveEncoding.GetString(bytes, 0, bytes.Length);

			// Prepare and write response to server
			string hash = BitConverter.ToString(new Rebex.Security.Cryptography.CryptMD5Cram(EffectiveEncoding.GetBytes(password)).ComputeHash(EffectiveEncoding.GetBytes(serverChallenge))).Replace("-", "").ToLowerInvariant();
			// The digest is keyed by the password. BitConverter.ToString gives "A1-B2", which
			// becomes lower-case hex without dashes, "a1b2". The reply "userName hexdigest" is
			// then base64-encoded.
			byte[] clientResponse = EffectiveEncoding.GetBytes(userName + " " + hash);
			string base64 = Convert.ToBase64String (clientResponse, 0, clientResponse.Length);

			WriteContinuation(base64);
			response = GetCommandResponse(c, ImapResponseKind.Command, cmd, false);
			CheckResponse(c, response);
			return response;
		}


		/// <summary>
		/// LOGIN authentication.
		/// </summary>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <returns>ImapResponse.</returns>
		private ImapResponse AuthenticateLogin(string userName, string password)
		{
			string c = "AUTHENTICATE";
			string cmd = WriteCommand(c, "LOGIN");
			ImapResponse response = GetCommandResponse(c, ImapResponseKind.Continuation, cmd, false);
			CheckResponse(c, response);

			// After the first continuation the base64 user name is sent, and after the second the
			// base64 password, logged masked. Both are encoded with EffectiveEncoding.
			byte[] userNameBytes = EffectiveEncoding.GetBytes(userName);
			userName = Convert.ToBase64String(userNameBytes, 0, userNameBytes.Length);
			WriteContinuation(userName);
			response = GetCommandResponse(c, ImapResponseKind.Continuation, cmd, false);
			CheckResponse(c, response);

			byte[] passwordBytes = EffectiveEncoding.GetBytes(password);
			password = Convert.ToBase64String(passwordBytes, 0, passwordBytes.Length);
			WriteContinuationMasked(password, "**********");

			response = GetCommandResponse(c, ImapResponseKind.Command, cmd, false);
			CheckResponse(c, response);
			return response;
		}

		/// <summary>
		/// SSPI/GSSAPI authentication.
		/// </summary>
		/// <param name="method">Authentication method used.</param>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="sspiProvider">Callback class capable of creating GSS authentication messages.</param>
		/// <returns>ImapResponse.</returns>
		private ImapResponse AuthenticateSspi(ImapAuthentication method, string userName, string password,
			GssApiProvider sspiProvider)
		{
			// OperatingSystem.IsWindows() is checked before anything is sent, so an unsupported
			// platform fails without starting the exchange.
			if (!OperatingSystem.IsWindows())
				throw new ImapException("SSPI authentication is not supported on non-Windows systems.", ImapExceptionStatus.OperationFailure);

			WriteLogFormat(LogLevel.Debug, "Info", "Attempting {0} authentication.", new object[] { method.ToString().ToUpperInvariant() });

			Rebex.Security.Authentication.SspiAuthentication auth = null;
			ImapResponse response;
			try
			{
				string mechanism;

				// create appropriate security context.
				if (method == ImapAuthentication.Ntlm)
				{
					// NTLM targets the connection's ServerName, with the native data
					// representation and no extra requirements.
					auth = new Rebex.Security.Authentication.SspiAuthentication(
						"NTLM",
						Rebex.Security.Authentication.SspiCredentialUsage.Outbound,
						Rebex.Security.Authentication.SspiDataRepresentation.Native,
						ServerName,
						(Rebex.Security.Authentication.SspiRequirements)0,
						userName, password, null);
					mechanism = "NTLM";
				}
				else
				{
					string protocol;
					string serverName;

					// Without a provider, a Negotiate provider is built from the given
					// credentials. Its parameters 0 to 4 then supply the protocol, target name,
					// user, password and domain, replacing the method arguments.
					if (sspiProvider == null)
					{
						sspiProvider = GssApiProvider.GetSspiProvider("Negotiate", null, userName, password, null);
					}

					protocol = sspiProvider.GetParameter(0) as string;
					serverName = sspiProvider.GetParameter(1) as string;
					userName = sspiProvider.GetParameter(2) as string;
					password = sspiProvider.GetParameter(3) as string;
					string domain = sspiProvider.GetParameter(4) as string;

					// build service principal name, if not explicitly specified
					if (serverName == null && protocol != "NTLM")
					{
						if (_serverType == lagni.xkxyx.swnbk)
							serverName = "smtp/" + ServerName;
						else
							serverName = "imap/" + ServerName;
					}

					auth = new Rebex.Security.Authentication.SspiAuthentication(
						protocol,
						Rebex.Security.Authentication.SspiCredentialUsage.Outbound,
						Rebex.Security.Authentication.SspiDataRepresentation.Network,
						serverName,
						Rebex.Security.Authentication.SspiRequirements.Connection | Rebex.Security.Authentication.SspiRequirements.Integrity,
						userName, password, domain);
					mechanism = "GSSAPI";
				}

				// bind secure channel
				if (TlsSocket != null && moxgv.xzkkp())
				{
					// Channel binding from the TLS socket is attached only when TlsSocket exists,
					// moxgv.xzkkp() is true and the binding is not empty.
					var channelBinding = TlsSocket.GetChannelBinding(moxgv.hzwjd.qyqgl);
					if (!channelBinding.IsEmpty)
					{
						auth.SecureChannelBinding = channelBinding;
						WriteLog(LogLevel.Debug, "Info", "Binding secure chanel.");
					}
				}

				bool done;
				string command = null;
				string cmd = null;
				byte[] serverHashDecoded = null;
				byte[] bytes;

				// Loop until established
				while (true)
				{
					// Each pass asks the context for its next token, passing the last server
					// challenge, which is null on the first pass. AUTHENTICATE with the mechanism
					// name is sent only on the first pass, and its continuation is awaited before
					// the first token goes out; clearing mechanism stops a resend. A null token
					// goes out as an empty continuation. Once the context reports done, the loop
					// ends without reading another challenge.
					bytes = auth.GetNextMessage(serverHashDecoded, out done);
					if (mechanism != null)
					{
						command = "AUTHENTICATE";
						cmd = WriteCommand(command, mechanism);
						response = GetCommandResponse(command, ImapResponseKind.Continuation, cmd, false);
						CheckResponse(command, response);
						mechanism = null;
					}

					if (bytes != null)
					{
						WriteContinuation(Convert.ToBase64String(bytes, 0, bytes.Length));
					}
					else
					{
						WriteContinuation("");
					}


					if (done)
					{
						break;
					}

					response = GetCommandResponse(command, ImapResponseKind.Continuation, cmd, false);
					CheckResponse(command, response);
					serverHashDecoded = Convert.FromBase64String(response.Description);
				}

				// After the last token, the server may answer with the tagged result or with one
				// more continuation. A continuation is unwrapped by the context and answered with
				// a wrapped four-byte reply, and then the final tagged result is read.
				response = GetCommandResponse(command, ImapResponseKind.CommandOrContinuation, cmd, false);
				CheckResponse(command, response);

				if (response.Kind != ImapResponseKind.Command)
				{
					serverHashDecoded = Convert.FromBase64String(response.Description);
					int trailerLength;

					serverHashDecoded = auth.Unwrap(serverHashDecoded, out trailerLength);

					// Send response.
					bytes = new byte[4];
					bytes[0] = 0x01;
					trailerLength = unchecked((int)0x80000000 + 1);
					bytes = auth.Wrap(bytes, trailerLength, out done);

					WriteContinuation(Convert.ToBase64String(bytes, 0, bytes.Length));

					response = GetCommandResponse(command, ImapResponseKind.Command, cmd, false);
					CheckResponse(command, response);
				}

				return response;
			}
			finally
			{
				// The security context is disposed on every exit, including failures.
				if (auth != null)
				{
					auth.Dispose();
				}
			}
		}

		private ImapException CreateOperationFailureException(string msg, System.Exception ex)
		{
			// Wraps msg and ex into an ImapException with OperationFailure status.
			return new ImapException(msg, ex, ImapExceptionStatus.OperationFailure);
		}

		#region Login methods ---------------------------------------------

		/// <summary>
		/// Logs into the server using the specified authentication method.
		/// </summary>
		/// <param name="method">Authentication method.</param>
		/// <exception cref="ImapException">Authentication failed.</exception>
		/// <exception cref="InvalidOperationException">Already authenticated.</exception>
		/// <exception cref="NotSupportedException">The selected authentication method is not available in the current platform</exception>
		/// <exception cref="System.ArgumentException">Unknown method.</exception>
		[lagni.qwduy]
		public void Login(ImapAuthentication method)
		{
			LoginWithoutCredentials(method);
		}

		private void LoginWithoutCredentials(ImapAuthentication method)
		{
			// Auto without credentials considers only GssApi, Ntlm and External, in that order,
			// and takes the first one the server lists.
			if (method == ImapAuthentication.Auto)
			{
				if (Array.IndexOf(_supportedAuthenticationMethods, ImapAuthentication.GssApi, 0, _supportedAuthenticationMethods.Length) >= 0)
				{
					// if the GssApi method is supported, use it
					method = ImapAuthentication.GssApi;
				}
				else if (Array.IndexOf(_supportedAuthenticationMethods, ImapAuthentication.Ntlm, 0, _supportedAuthenticationMethods.Length) >= 0)
				{
					// if the Ntlm method is supported, use it
					method = ImapAuthentication.Ntlm;
				}
				else if (Array.IndexOf(_supportedAuthenticationMethods, ImapAuthentication.External, 0, _supportedAuthenticationMethods.Length) >= 0)
				{
					// if the External method is supported, use it
					method = ImapAuthentication.External;
				}
				else
				{
					// If the server lists none of those three mechanisms, Auto fails before any
					// operation begins.
					throw new ImapException("None of the supported authentication methods is accepted by the server. Try using TLS/SSL connection.", ImapExceptionStatus.OperationFailure);
				}
			}
			else if (method == ImapAuthentication.Ntlm || method == ImapAuthentication.GssApi || method == ImapAuthentication.External)
			{
				// Explicit Ntlm, GssApi or External is refused when lagni.rcruk.xwgkm is true.
				// Every other explicit method needs credentials and is rejected below. All of
				// these checks run before BeginOperation, so their exceptions do not pass through
				// HandleOperationFailure.
				if (lagni.rcruk.xwgkm)
				{
					throw new NotSupportedException("Method is not supported on this platform.");
				}
			}
			else if (method == ImapAuthentication.OAuth20)
			{
				throw new ImapException(lagni.adgom.uaohe("You have to specify token for '{0}' authentication method.", method), ImapExceptionStatus.OperationFailure);
			}
			else
			{
				throw new ImapException(lagni.adgom.uaohe("You have to specify username and password for '{0}' authentication method.", method), ImapExceptionStatus.OperationFailure);
			}

			BeginOperation();
			try
			{
				// Login needs only a connection, not prior authentication, and a second login on
				// the same session is refused.
				CheckConnected();

				if (_authenticated)
				{
					throw new InvalidOperationException("Already authenticated.");
				}

				// The method must appear in _supportedAuthenticationMethods; a method that Auto
				// picked always does, since it came from that list.
				if (Array.IndexOf(_supportedAuthenticationMethods, method, 0, _supportedAuthenticationMethods.Length) < 0)
				{
					throw new ImapException(lagni.adgom.uaohe("Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.", method), ImapExceptionStatus.OperationFailure);
				}

				// No user name or password reaches Authenticate, so External sends an empty
				// initial response and the SSPI methods are set up with null credentials.
				Authenticate(null, null, method, null);
			}
			catch (Exception exception)
			{
				HandleOperationFailure(exception);
				throw;
			}
			finally
			{
				EndOperation();
			}
		}

		/// <summary>
		/// Logs into the IMAP server using SSPI/GSSAPI authentication (Ntlm, Kerberos or Negotiate).
		/// </summary>
		/// <param name="provider">Provides user and protocol-specific GSSAPI initial security message.</param>
		[lagni.qwduy]
		public void Login(GssApiProvider provider)
		{
			LoginWithProvider(provider);
		}

		private void LoginWithProvider(GssApiProvider provider)
		{
			BeginOperation();
			try
			{
				CheckConnected();

				if (_authenticated)
				{
					throw new InvalidOperationException("Already authenticated.");
				}

				// GssApi must be in the server's list. faikg() chooses between an error text that
				// blames the server and a general one.
				if (Array.IndexOf(_supportedAuthenticationMethods, ImapAuthentication.GssApi, 0, _supportedAuthenticationMethods.Length) < 0)
				{
					string message;
					// check if system has acceptable sspi security package 
					if (Rebex.Security.Authentication.SspiAuthentication.faikg())
					{
						message = lagni.adgom.uaohe("Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.", ImapAuthentication.GssApi);
					}
					else
					{
						message = lagni.adgom.uaohe("Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.", ImapAuthentication.GssApi);
					}
					throw new ImapException(message, ImapExceptionStatus.OperationFailure);
				}

				// The given provider replaces the default Negotiate provider in AuthenticateSspi,
				// so its parameters decide the protocol, target and credentials.
				Authenticate(null, null, ImapAuthentication.GssApi, provider);
			}
			catch (Exception exception)
			{
				HandleOperationFailure(exception);
				throw;
			}
			finally
			{
				EndOperation();
			}
		}

		/// <summary>
		/// Logs into the server using the specified userName and password and authentication method.
		/// </summary>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="method">Authentication method.</param>
		/// <exception cref="ImapException">Authentication failed.</exception>
		/// <exception cref="InvalidOperationException">Already authenticated.</exception>
		/// <exception cref="System.ArgumentException">Unknown method.</exception>
		[lagni.qwduy]
		public void Login(string userName, string password, ImapAuthentication method)
		{
			if (userName == null)
			{
				throw new ArgumentNullException("userName");
			}
			// A user name made only of whitespace is rejected, but an empty password is accepted.
			if (userName.Trim().Length == 0)
			{
				throw new ArgumentException("String cannot have zero length.", "userName");
			}
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}

			LoginWithCredentials(userName, password, method);
		}

		private void LoginWithCredentials(string userName, string password, ImapAuthentication method)
		{
			BeginOperation();
			try
			{
				CheckConnected();

				if (_authenticated)
				{
					throw new InvalidOperationException("Already authenticated.");
				}

				// Auto builds an ordered candidate list and authenticates with the first one the
				// server supports; if that one fails, the next is not tried. For example, an
				// unsecured, non-FIPS session whose _serverType is not ipswo tries CramMD5,
				// DigestMD5, Plain, Login and ClearText in that order. On a secured connection the
				// MD5 methods move behind ClearText, and in FIPS mode they are left out.
				if (method == ImapAuthentication.Auto)
				{
					bool secure = IsSecured;
					bool fips = Rebex.Security.Cryptography.CryptoHelper.UseFipsAlgorithmsOnly;
					System.Collections.Generic.List<ImapAuthentication> candidates = new System.Collections.Generic.List<ImapAuthentication>();
					// autodetect method
					if (!secure && !fips)
					{
						candidates.Add(ImapAuthentication.CramMD5);
						candidates.Add(ImapAuthentication.DigestMD5);
					}
					// PLAIN is left out when _serverType equals ipswo.
					if (_serverType != lagni.xkxyx.ipswo)
					{
						candidates.Add(ImapAuthentication.Plain);
					}
					candidates.Add(ImapAuthentication.Login);
					candidates.Add(ImapAuthentication.ClearText);
					if (secure && !fips)
					{
						candidates.Add(ImapAuthentication.CramMD5);
						candidates.Add(ImapAuthentication.DigestMD5);
					}
					// GssApi and Ntlm are added last, and only when SspiAuthentication.ywgrg
					// accepts the user name.
					if (Rebex.Security.Authentication.SspiAuthentication.ywgrg(userName))
					{
						candidates.Add(ImapAuthentication.GssApi);
						candidates.Add(ImapAuthentication.Ntlm);
					}

					foreach (ImapAuthentication m in candidates)
					{
						if (Array.IndexOf(_supportedAuthenticationMethods, m, 0, _supportedAuthenticationMethods.Length) >= 0)
						{
							Authenticate(userName, password, m, null);
							return;
						}
					}

					// Reached only when none of the candidates is in the server's list.
					throw new ImapException("None of the supported authentication methods is accepted by the server. Try using TLS/SSL connection.", ImapExceptionStatus.OperationFailure);
				}
			
				if (Array.IndexOf(_supportedAuthenticationMethods, method, 0, _supportedAuthenticationMethods.Length) < 0)
				{
					throw new ImapException(lagni.adgom.uaohe("Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.", method), ImapExceptionStatus.OperationFailure);
				}

				if (method == ImapAuthentication.OAuth20)
				{
					// For OAuth20, the token held in password and userName are combined into the
					// initial response that AuthenticateOAuth20 sends. userName is null when the
					// call comes through the token overload.
					password = lagni.hfcuq.BuildInitialResponse(userName, password);
				}

				Authenticate(userName, password, method, null);
			}
			catch (Exception exception)
			{
				HandleOperationFailure(exception);
				throw;
			}
			finally
			{
				EndOperation();
			}
		}

		/// <summary>
		/// Logs into the server using the specified user token and authentication method.
		/// </summary>
		/// <param name="token">User token.</param>
		/// <param name="method">Authentication method. Only OAuth20 is token-based.</param>
		/// <exception cref="ImapException">Authentication failed or the method is not token-based.</exception>
		/// <exception cref="InvalidOperationException">Already authenticated.</exception>
		[lagni.qwduy]
		public void Login(string token, ImapAuthentication method)
		{
			// The token must be non-null and contain more than whitespace, and only OAuth20 is
			// accepted. These checks throw before any operation starts.
			if (token == null)
			{
				throw new ArgumentNullException("token");
			}

			if (token.Trim().Length == 0)
			{
				throw new ArgumentException("String cannot have zero length.", "token");
			}
			if (method != ImapAuthentication.OAuth20)
			{
				throw new ImapException(lagni.adgom.uaohe("Authentication method '{0}' is not token-based.", method), ImapExceptionStatus.OperationFailure);
			}

			// The token travels in the password slot, with a null user name.
			LoginWithCredentials(null, token, method);
		}
		#endregion Login methods -------------------------------------------

		#region CheckForUpdates -------------------------------------------

		/// <summary>
		/// Checks the selected folder for new messages or changed message flags.
		/// </summary>
		/// <param name="duration">How long to wait for updates; must be positive.</param>
		/// <returns><b>true</b> if new messages or new message flags have been detected.</returns>
		[lagni.qwduy]
		public bool CheckForUpdates(int duration)
		{
			// duration must be at least 1, so zero and negative values are rejected before any
			// command is sent.
			if (duration < 1)
			{
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("duration", duration, "Argument is out of range of valid values.");
			}

			return CheckForUpdatesInternal(duration);
		}
		#endregion
	}
}
