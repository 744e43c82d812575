/*
 * Implements folder deletion, message listing, single-message and attachment retrieval, and
 * attachment upload for the Graph client. Each operation first configures the shared urlBuilder,
 * then prepares a request of the matching verb, awaits DoRequestAsync or DoStreamRequestAsync, and
 * parses the returned body into result objects. The urlBuilder, the httpClient headers and
 * rawRequestBuffer are instance state, so each operation relies on building its URL, preparing its
 * request and sending it in that order. Both upload overloads end in UploadAttachmentAsync.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex.Mail;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	public partial class GraphClient : NetworkSession, IDisposable, IAsyncDisposable
	{
		/// <summary>
		/// Sends a DELETE for the folder; a non-empty response body is only logged at Debug level
		/// and not treated as an error, and NoResult is returned either way.
		/// </summary>
		private async Task<object> DeleteFolderCoreAsync(GraphFolderId folder)
		{
			PrepareDeleteRequest((string)urlBuilder.InitializeUser().Resource("mailFolders", folder.Id, null));
			string responseBody = await DoRequestAsync(null).ConfigureAwait(false);
			// response body should be empty
			if (!string.IsNullOrEmpty(responseBody))
			{
				WriteLog(LogLevel.Debug, "Graph", "Unexpected response: {0}", responseBody);
			}

			return NoResult;
		}

		private async Task<GraphMessageCollection> GetMessagesCoreAsync(GraphFolderId folder, GraphMessageSearchQuery query)
		{
			string search = query.RawSearch;
			if (!string.IsNullOrEmpty(search))
			{
				// rawRequestBuffer is shared instance state and is cleared before reuse; this method
				// is not reentrant.
				rawRequestBuffer.Clear();
				rawRequestBuffer.Append("$search=");
				rawRequestBuffer.Append('"');
				// Double quotes are backslash-escaped before percent-encoding so the term stays
				// inside the quoted value; for example a"b becomes a\"b and then a%5C%22b, giving
				// $search="a%5C%22b".
				rawRequestBuffer.Append(Uri.EscapeDataString(search.Replace("\"", "\\\"")));
				rawRequestBuffer.Append('"');
				search = rawRequestBuffer.ToString();
			}

			string filter = query.RawFilter;
			if (!string.IsNullOrEmpty(filter))
			{
				// A raw filter takes precedence over Condition, and the string from Condition is
				// appended without the escaping applied here.
				filter = "$filter=" + Uri.EscapeDataString(filter.Replace("\"", "\\\""));
			}
			else if (query.Condition != null)
			{
				filter = "$filter=" + query.Condition.ToFilterString();
			}

			string orderBy = query.RawOrderBy;
			if (!string.IsNullOrEmpty(orderBy))
			{
				orderBy = "$orderby=" + Uri.EscapeDataString(orderBy.Replace("\"", "\\\""));
			}

			GraphMessageFields fields = query.Fields;
			string select = query.RawSelect;
			if (!string.IsNullOrEmpty(select))
			{
				select = "$select=" + Uri.EscapeDataString(select.Replace("\"", "\\\""));
				// A raw select replaces the requested field set, so fields falls back to Default
				// for both the URL and the parser below.
				fields = GraphMessageFields.Default;
			}

			// When the query has no page view, GraphPageView.Default is used.
			urlBuilder.MailFolder(folder).Resource("messages", null, null).Parameter(filter, search, orderBy).Parameter(select, null, null).FilteringMessageFields(fields).PageView(query.PageView ?? GraphPageView.Default);
			PrepareGetRequest((string)urlBuilder);
			string responseBody = await DoRequestAsync(null).ConfigureAwait(false);

			var list = GraphMessageListParser.Parse(responseBody, fields);
			var result = new GraphMessageCollection();
			foreach (var item in list.Messages)
			{
				result.Add(new GraphMessageInfo(item));
			}

			return result;
		}

		private async Task<GraphMessageCollection> GetMessagesCoreAsync(GraphFolderId folder, GraphMessageFields fields, GraphPageView pageView)
		{
			// Unlike the query overload, this listing adds includeHiddenFolders=true and has no
			// search, filter or ordering.
			urlBuilder.MailFolder(folder).Resource("messages", null, null).Parameter("includeHiddenFolders=true", null, null).FilteringMessageFields(fields).PageView(pageView ?? GraphPageView.Default);
			PrepareGetRequest((string)urlBuilder);
			string responseBody = await DoRequestAsync(null).ConfigureAwait(false);

			var list = GraphMessageListParser.Parse(responseBody, fields);
			var result = new GraphMessageCollection();
			foreach (var item in list.Messages)
			{
				result.Add(new GraphMessageInfo(item));
			}

			return result;
		}

		private async Task<GraphMessageInfo> GetMessageCoreAsync(GraphMessageId message, GraphMessageInfoOptions options)
		{
			PrepareGetRequest((string)urlBuilder.InitializeUser().Resource("messages", message.Id, null).FilteringMessageFields(options.Fields));
			// The Prefer header is added after the request is prepared, and only when a
			// non-default body type is asked for.
			if (options.PreferredBodyType != default)
			{
				httpClient.Headers["Prefer"] = GraphPreferHeader.FromBodyType(options.PreferredBodyType);
			}

			string responseBody = await DoRequestAsync(null).ConfigureAwait(false);
			return new GraphMessageInfo(GraphMessageParser.Parse(responseBody, options.Fields));
		}

		private async Task<Attachment> GetMessageAttachmentCoreAsync(GraphAttachmentId attachment)
		{
			PrepareGetRequest((string)urlBuilder.InitializeUser().Resource("messages", attachment.MessageId, null).Resource("attachments", attachment.AttachmentId, null));
			string responseBody = await DoRequestAsync(null).ConfigureAwait(false);

			var data = GraphAttachmentParser.Parse(responseBody);
			// Item attachments and message/rfc822 content are fetched a second time through $value
			// as a raw stream and loaded into a MailMessage that is wrapped as the attachment; the
			// stream is disposed once loading ends.
			if (string.Equals(data.ODataType, "#microsoft.graph.itemAttachment", StringComparison.OrdinalIgnoreCase) || string.Equals(data.ContentType, "message/rfc822", StringComparison.OrdinalIgnoreCase))
			{
				PrepareGetRequest((string)urlBuilder.InitializeUser().Resource("messages", attachment.MessageId, null).Resource("attachments", attachment.AttachmentId, "$value"));
				using (Stream content = await DoStreamRequestAsync(null).ConfigureAwait(false))
				{
					var mail = new MailMessage();
					mail.Load(content);
					return new Attachment(mail);
				}
			}

			// Any other attachment is decoded from base64 ContentBytes; a missing value gives
			// empty content, and a missing name gives an empty string.
			var result = new Attachment(new MemoryStream(Convert.FromBase64String(data.ContentBytes ?? "")), data.Name ?? "", data.ContentType);
			if (!string.IsNullOrEmpty(data.ContentId))
			{
				result.ContentId = new MessageId(data.ContentId);
			}

			if (!string.IsNullOrEmpty(data.ContentLocation))
			{
				result.ContentLocation = data.ContentLocation;
			}

			return result;
		}

		private async Task<GraphAttachmentInfo> AddAttachmentCoreAsync(GraphMessageId message, string path, GraphAddAttachmentOptions options)
		{
			// The file is opened read-only while still allowing other readers, and it stays open
			// until the upload completes.
			using (Stream sourceStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// An empty Name is filled in a copy; the caller's options stay as they are.
				options = options ?? new GraphAddAttachmentOptions(null);
				if (string.IsNullOrEmpty(options.Name))
				{
					options = new GraphAddAttachmentOptions(Path.GetFileName(path))
					{
						ContentType = options.ContentType,
						ContentId = options.ContentId,
						IsInline = options.IsInline,
					};
				}

				return await UploadAttachmentAsync(message, sourceStream, options).ConfigureAwait(false);
			}
		}

		private async Task<GraphAttachmentInfo> AddAttachmentCoreAsync(GraphMessageId message, Stream sourceStream, GraphAddAttachmentOptions options)
		{
			// Null options are replaced by options with a null name; unlike the path overload, no
			// name is taken from a file.
			return await UploadAttachmentAsync(message, sourceStream, options ?? new GraphAddAttachmentOptions(null)).ConfigureAwait(false);
		}
	}
}
