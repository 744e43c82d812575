/*
 * Wraps a Serilog logger so that every event it receives is rewritten with a fixed prefix template
 * and properties, then forwarded to the base logger. The prefix is bound once in the constructor
 * from a template and its arguments. On each Write, Concat joins the prefix and event templates,
 * and Copy shifts each event token by the prefix length. The prefix properties are put before the
 * event's own properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;
using Serilog.Events;
using Serilog.Parsing;

namespace Rebex.SftpServer
{
	using ILogger = Serilog.ILogger;
	public class ReversedLogger : ILogger
	{
		/// <summary>
		/// Main constructor.
		/// </summary>
		public ReversedLogger(ILogger baseLogger, string outsideMessageTemplate, params object[] messageArgs)
		{
			if (outsideMessageTemplate == null)
				throw new ArgumentNullException(nameof(outsideMessageTemplate));

			_baseLogger = baseLogger ?? throw new ArgumentNullException(nameof(baseLogger));

			// Binding here turns the prefix arguments into template properties once, so each later
			// write only concatenates; a template that fails to bind rejects construction.
			if (!((ILogger)this).BindMessageTemplate(outsideMessageTemplate, messageArgs, out MessageTemplate outMt, out IEnumerable<LogEventProperty> outPp))
				throw new ArgumentException("Cannot bind the message template.");

			_sourceMessageTemplate = outMt;
			_sourceProperties = outPp;
		}

		public void Write(LogEvent logEvent)
		{
			var mt = Concat(_sourceMessageTemplate, logEvent.MessageTemplate);
			// Prefix properties come first, followed by the event's properties rebuilt from its
			// name/value pairs.
			var pp = _sourceProperties.Concat(logEvent.Properties.Select(variable => new LogEventProperty(variable.Key, variable.Value)));

			LogEvent newLogEvent = new LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, mt, pp);

			_baseLogger.Write(newLogEvent);
		}

		static MessageTemplate Concat(MessageTemplate left, MessageTemplate right)
		{
			var lt = new List<MessageTemplateToken>();
			// Event tokens are shifted by the prefix length so their positions stay correct in the
			// joined text: with prefix "Session {Id}: " (14 characters) and event "Read {File}",
			// {File} moves from index 5 to 19.
			var tc = left.Text.Length;

			foreach (var variable in left.Tokens.Concat(right.Tokens.Select(tok => Copy(tok, tc))))
				lt.Add(variable);

			var combinedText = left.Text + right.Text;

			return new MessageTemplate(combinedText, lt);
		}

		/// <summary>
		/// Only text and property tokens are handled; any other token type throws instead of being
		/// dropped.
		/// </summary>
		static MessageTemplateToken Copy(MessageTemplateToken j, int offset)
		{
			switch (j)
			{
				case TextToken tt:
					return new TextToken(tt.Text, offset + tt.StartIndex);
				case PropertyToken pt:
					return new PropertyToken(pt.PropertyName, pt.ToString(), pt.Format, pt.Alignment, pt.Destructuring, pt.StartIndex + offset);
				default:
					throw new NotSupportedException("Unexpected token type '" + j.GetType().FullName + "'.");
			}
		}

		readonly ILogger _baseLogger;

		readonly MessageTemplate _sourceMessageTemplate;

		readonly IEnumerable<LogEventProperty> _sourceProperties;
	}
}
