/*
 * Wraps a Serilog logger so every event is prefixed with a message template and properties that
 * are bound once at construction. Write joins the bound template and each event's template into
 * one text, shifts the event's token start indexes past the prefix, places the bound properties
 * before the event's own, and forwards the new event to the base logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;
using Serilog.Events;
using Serilog.Parsing;

namespace Rebex.SftpServer.Logging
{
    using ILogger = Serilog.ILogger;
    public class BoundLogger : ILogger
    {
        private readonly ILogger baseLogger;
        private readonly MessageTemplate _boundMessageTemplate;
        private readonly IEnumerable<LogEventProperty> _boundProperties;

        public BoundLogger(ILogger baseLogger, string template, params object[] args)
        {
            if (template == null)
                throw new ArgumentNullException(nameof(template));

            this.baseLogger = baseLogger ?? throw new ArgumentNullException(nameof(baseLogger));

            // The cast reaches BindMessageTemplate through the ILogger interface; a failed bind
            // throws, so every constructed instance holds a template and properties.
            if (!((ILogger)this).BindMessageTemplate(template, args, out _boundMessageTemplate, out _boundProperties))
                throw new ArgumentException(@"Failed to bind message template.");
        }

        public void Write(LogEvent logEvent)
        {
            var messageTemplate = CombineMessageTemplates(_boundMessageTemplate, logEvent.MessageTemplate);
            var properties = _boundProperties.Concat(logEvent.Properties.Select(pair => new LogEventProperty(pair.Key, pair.Value)));
            var newLogEvent = new LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, messageTemplate, properties);
            baseLogger.Write(newLogEvent);
        }

        /// <summary>
        /// Example: the prefix "[{Session}] " has length 12, so the tokens of "Opened {Path}" move
        /// from start indexes 0 and 7 to 12 and 19, matching their place in the joined text.
        /// </summary>
        private static MessageTemplate CombineMessageTemplates(MessageTemplate message1, MessageTemplate message2)
        {
            var indexOffset = message1.Text.Length;
            var tokens2 = message2.Tokens.Select(ShiftTokenIndexes);
            var combined = message1.Tokens.Concat(tokens2);
            return new MessageTemplate(message1.Text + message2.Text, combined);

            MessageTemplateToken ShiftTokenIndexes(MessageTemplateToken token)
            {
                var tt = token as TextToken;
                if (tt != null)
                    return new TextToken(tt.Text, tt.StartIndex + indexOffset);

                var pt = token as PropertyToken;
                if (pt != null)
                    return new PropertyToken(pt.PropertyName, pt.ToString(), pt.Format, pt.Alignment, pt.Destructuring, pt.StartIndex + indexOffset);

                // Only text and property tokens can be shifted; any other token type throws.
                throw new NotSupportedException("Unsupported message template token type " + token.GetType().FullName + ".");
            }
        }
    }
}
