using System;
using System.IO;
using System.Threading.Tasks;
using Rebex.Mail;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	public partial class GraphClient : NetworkSession, IGraphApiClient, IDisposable, IAsyncDisposable
	{
		private async Task<object> DeleteFolderCoreAsync(GraphFolderId folder)
		{
			PrepareDelete((string)_urlBuilder.StartAtMe().AppendSegment("mailFolders", folder.RawId, null));
			string responseBody = await SendRequestWithoutContentAsync(null).ConfigureAwait(false);
			// response body should be empty
			if (!string.IsNullOrEmpty(responseBody))
			{
				// A non-empty body is logged only and is not treated as a failure.
				LogUtil.Write(_logWriter, LogLevel.Debug, "Graph", "Unexpected response: {0}", responseBody);
			}

			return NoResult;
		}

		private async Task<GraphMessageCollection> GetMessagesCoreAsync(GraphFolderId folder, GraphMessageSearchQuery query)
		{
			string search = query.RawSearch;
			if (!string.IsNullOrEmpty(search))
			{
				// _queryBuilder is shared instance state and is cleared before reuse; this method
				// is not reentrant.
				_queryBuilder.Clear();
				_queryBuilder.Append("$search=");
				_queryBuilder.Append('"');
				// Embedded double quotes are backslash-escaped before percent-encoding because the
				// search term is wrapped in literal quotes.
				_queryBuilder.Append(Uri.EscapeDataString(search.Replace("\"", "\\\"")));
				_queryBuilder.Append('"');
				search = _queryBuilder.ToString();
			}

			string filter = query.RawFilter;
			if (!string.IsNullOrEmpty(filter))
			{
				// A raw filter string takes precedence over Condition. Condition output is
				// appended without escaping, so ToFilterString must already produce URL-safe text.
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
				// A raw $select replaces the typed field selection. Fields is reset to Default so
				// that AppendFields adds no second selection and the parser expects Default.
				fields = GraphMessageFields.Default;
			}

			// Filter, search and orderby share one AppendQuery call and select gets its own; an
			// empty value is passed as null or empty as it stands.
			_urlBuilder.StartAtFolder(folder).AppendSegment("messages", null, null).AppendQuery(filter, search, orderBy).AppendQuery(select, null, null).AppendFields(fields).AppendPageView(query.PageView ?? GraphPageView.DefaultView);
			PrepareGet((string)_urlBuilder);
			string responseBody = await SendRequestAsync(null).ConfigureAwait(false);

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
			// Unlike the query overload, this listing always requests includeHiddenFolders=true
			// and never sends search, filter or sort.
			_urlBuilder.StartAtFolder(folder).AppendSegment("messages", null, null).AppendQuery("includeHiddenFolders=true", null, null).AppendFields(fields).AppendPageView(pageView ?? GraphPageView.DefaultView);
			PrepareGet((string)_urlBuilder);
			string responseBody = await SendRequestAsync(null).ConfigureAwait(false);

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
			PrepareGet((string)_urlBuilder.StartAtMe().AppendSegment("messages", message.RawId, null).AppendFields(options.Fields));
			// The Prefer header is only set when a body type other than the default is requested.
			if (options.PreferredBodyType != default)
			{
				_request.Headers["Prefer"] = GraphPreferHeader.FromBodyType(options.PreferredBodyType);
			}

			string responseBody = await SendRequestAsync(null).ConfigureAwait(false);
			return new GraphMessageInfo(GraphMessageParser.Parse(responseBody, options.Fields));
		}

		private async Task<Attachment> GetMessageAttachmentCoreAsync(GraphAttachmentId attachment)
		{
			PrepareGet((string)_urlBuilder.StartAtMe().AppendSegment("messages", attachment.MessageRawId, null).AppendSegment("attachments", attachment.RawId, null));
			string responseBody = await SendRequestAsync(null).ConfigureAwait(false);

			var data = GraphAttachmentParser.Parse(responseBody);
			// Attachments that are embedded items (an itemAttachment by OData type, or content
			// type message/rfc822) are fetched a second time from their "$value" segment and
			// loaded as a whole MailMessage; the first response's content bytes are not used for
			// them.
			if (StringUtil.Matches(data.ODataType, "#microsoft.graph.itemAttachment") || StringUtil.Matches(data.ContentType, "message/rfc822"))
			{
				PrepareGet((string)_urlBuilder.StartAtMe().AppendSegment("messages", attachment.MessageRawId, null).AppendSegment("attachments", attachment.RawId, "$value"));
				// The raw stream is disposed once the message has been loaded, so Load must read
				// it completely inside this block.
				using (Stream content = await SendStreamRequestAsync(null).ConfigureAwait(false))
				{
					var mail = new MailMessage();
					mail.Load(content);
					return new Attachment(mail);
				}
			}

			// A missing name becomes an empty string rather than null.
			var result = new Attachment(StreamUtil.FromContent(data.ContentBytes), data.Name ?? "", data.ContentType, false);
			if (!string.IsNullOrEmpty(data.ContentId))
			{
				result.ContentId = (MessageId)data.ContentId;
			}

			if (!string.IsNullOrEmpty(data.ContentLocation))
			{
				result.ContentLocation = data.ContentLocation;
			}

			return result;
		}

		private async Task<GraphAttachmentInfo> AddAttachmentCoreAsync(GraphMessageId message, string path, GraphAddAttachmentOptions options)
		{
			using (Stream sourceStream = FileUtil.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// The caller's options object is modified when Name is empty, so a shared instance
				// keeps the file name.
				options = options ?? new GraphAddAttachmentOptions(null);
				if (string.IsNullOrEmpty(options.Name))
				{
					options.Name = Path.GetFileName(path);
				}

				return await UploadAttachmentAsync(message, sourceStream, options).ConfigureAwait(false);
			}
		}

		private async Task<GraphAttachmentInfo> AddAttachmentCoreAsync(GraphMessageId message, Stream sourceStream, GraphAddAttachmentOptions options)
		{
			return await UploadAttachmentAsync(message, sourceStream, options ?? new GraphAddAttachmentOptions(null)).ConfigureAwait(false);
		}
	}
}
