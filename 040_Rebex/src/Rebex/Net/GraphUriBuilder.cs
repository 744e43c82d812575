/*
 * Builds Graph request paths in one StringBuilder: a version prefix, then /me or /users/{name},
 * then resource segments, then query arguments. InitializeUser or MailFolder must be called first,
 * because they reset the buffer and arm the separator state. Resource segments must come before
 * any Parameter, PageView or FilteringMessageFields call, since the first argument switches the
 * separator from '?' to '&'. The builder converts implicitly to string, so a call chain can be
 * passed wherever a URI string is expected.
 */
using System;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Helper class for constructing request URI.
	/// </summary>
	class GraphUriBuilder
	{
		const char ParameterSeparator = '?';
		const char ArgumentSeparator = '&';
		const char EnumerationSeparator = ',';

		readonly GraphClient m_client;

		/// <summary>
		/// Holds the default '\0' until InitializeResource runs, so Resource throws on a builder
		/// that was never initialised. It becomes '?' after a reset and '&amp;' once the first
		/// argument is written.
		/// </summary>
		char m_expectedParameterSeparator;
		readonly StringBuilder m_request = new StringBuilder();

		public GraphUriBuilder(GraphClient client)
		{
			m_client = client;
		}

		public static implicit operator string(GraphUriBuilder uri)
		{
			return uri.ToString();
		}

		public GraphUriBuilder InitializeUser()
		{
			InitializeResource();
			this.AppendImpersonation();

			return this;
		}

		/// <summary>
		/// A null folderId leaves the path at the user root, for example /v1.0/me. Otherwise it
		/// becomes /v1.0/me/mailFolders/{id}, with the id appended unescaped.
		/// </summary>
		public GraphUriBuilder MailFolder(GraphFolderId folderId)
		{
			this.InitializeUser();

			if (folderId != null)
			{
				this.AppendPath("mailFolders");
				this.AppendPath(folderId.Id);
			}

			return this;
		}

		/// <summary>
		/// Null or empty fragments are skipped, so Resource("messages", id) gives /messages/{id}.
		/// </summary>
		public GraphUriBuilder Resource(string path, string fragment1 = null, string fragment2 = null)
		{
			if (m_expectedParameterSeparator != ParameterSeparator)
			{
				throw new InvalidOperationException("Cannot append resources after parameters.");
			}

			this.AppendPath(path);
			this.AppendPath(fragment1);
			this.AppendPath(fragment2);

			return this;
		}

		/// <summary>
		/// Each non-empty value becomes its own argument; for example, Parameter("a=1", "b=2") on a
		/// fresh path appends ?a=1&amp;b=2.
		/// </summary>
		public GraphUriBuilder Parameter(string path, string fragment1 = null, string fragment2 = null)
		{
			this.AppendArgument(path);
			this.AppendArgument(fragment1);
			this.AppendArgument(fragment2);

			return this;
		}

		public GraphUriBuilder PageView(GraphPageView pageView)
		{
			if (pageView != null)
			{
				this.AppendArgument(pageView.GetApiParameter());
			}

			return this;
		}

		/// <summary>
		/// Default adds nothing, and Id adds only $select=id. Any other flag adds names to that
		/// list through AppendEnumeration, which writes at the end of the buffer, so $select must
		/// be the last argument written before the names. For example, Subject gives
		/// ?$select=id,subject.
		/// </summary>
		public GraphUriBuilder FilteringMessageFields(GraphMessageFields messageFields)
		{
			if (messageFields == GraphMessageFields.Default)
				return this;

			this.AppendArgument("$select=id");
			if (messageFields != GraphMessageFields.Id)
			{
				if (messageFields.ContainsFlag(GraphMessageFields.Subject))
				{
					this.AppendEnumeration("subject");
				}
				if (messageFields.ContainsFlag(GraphMessageFields.Body))
				{
					this.AppendEnumeration("body");
					this.AppendEnumeration("bodyPreview");
				}
				if (messageFields.ContainsFlag(GraphMessageFields.AttachmentInfo))
				{
					this.AppendEnumeration("hasAttachments");
				}

				if (messageFields.ContainsFlag(GraphMessageFields.Envelope))
				{
					this.AppendEnumeration("internetMessageId");
					this.AppendEnumeration("receivedDateTime");
					this.AppendEnumeration("from");
					this.AppendEnumeration("sender");
					this.AppendEnumeration("toRecipients");
					this.AppendEnumeration("ccRecipients");
					this.AppendEnumeration("bccRecipients");
					this.AppendEnumeration("replyTo");
				}

				if (messageFields.ContainsFlag(GraphMessageFields.Info))
				{
					this.AppendEnumeration("parentFolderId");
				}

				if (messageFields.ContainsFlag(GraphMessageFields.Info))
				{
					this.AppendEnumeration("sentDateTime");
					this.AppendEnumeration("importance");
					this.AppendEnumeration("flag");
					this.AppendEnumeration("categories");
					this.AppendEnumeration("isRead");
					this.AppendEnumeration("isDraft");
					this.AppendEnumeration("lastModifiedDateTime");

					// This keeps hasAttachments from appearing twice when both Info and
					// AttachmentInfo are requested.
					if (!messageFields.ContainsFlag(GraphMessageFields.AttachmentInfo))
					{
						this.AppendEnumeration("hasAttachments");
					}
				}

				if (messageFields.ContainsFlag(GraphMessageFields.AttachmentInfo))
				{
					// The $expand argument is appended only after every $select name, because
					// names added after it would land inside the expand text.
					this.AppendArgument("$expand=attachments($select=id,name,contentType,size,isInline,lastModifiedDateTime)");
				}
			}

			return this;
		}

		/// <summary>
		/// Initializes the resource path.
		/// </summary>
		/// <remarks>Resets current path.</remarks>
		void InitializeResource()
		{
			// Clearing the buffer means that calling InitializeUser again discards any earlier
			// path and arguments.
			m_expectedParameterSeparator = ParameterSeparator;
			m_request.Length = 0;

			// i.e. /v1.0
			m_request.Append('/');
			m_request.Append(m_client.ProtocolVersion);
		}

		/// <summary>
		/// Appends impersonation of GraphUser string.
		/// </summary>
		void AppendImpersonation()
		{
			var impersonation = this.m_client.Settings.Impersonation;
			if (string.IsNullOrEmpty(impersonation))
			{
				// Do not impersonate, server will guess
				// i.e. /me
				m_request.Append('/');
				m_request.Append("me");
				return;
			}

			// i.e. /users/{impersonation}
			m_request.Append('/');
			m_request.Append("users");
			m_request.Append('/');
			// The impersonation value is inserted as-is, without escaping.
			m_request.Append(impersonation);
		}

		/// <summary>
		/// Append path.
		/// </summary>
		/// <param name="path">An URI element.</param>
		void AppendPath(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return;
			}

			m_request.Append('/');
			m_request.Append(path);
		}

		/// <summary>
		/// Appends a parameter.
		/// </summary>
		/// <param name="argument">An argument argument.</param>
		void AppendArgument(string argument)
		{
			if (string.IsNullOrEmpty(argument))
			{
				return;
			}

			// The first argument after a reset gets '?', and every later one gets '&'.
			m_request.Append(m_expectedParameterSeparator);
			m_request.Append(argument);

			// switch to argument
			m_expectedParameterSeparator = ArgumentSeparator;
		}

		/// <summary>
		/// Appends an enumeration item (in the form of <c>ENUM1,ENUM2,ENUM3,ENUMn</c>).
		/// </summary>
		/// <param name="value">Value value.</param>
		void AppendEnumeration(string value)
		{
			// No check for a first item is made; the caller must already have written a list head
			// such as $select=id, so that the comma joins onto it.
			m_request.Append(EnumerationSeparator);
			m_request.Append(value);
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return m_request.ToString();
		}
	}
}
