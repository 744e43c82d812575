/*
 * Wraps a Serilog logger so that each event written through it gets a fixed message template in
 * front of its own template, plus the properties bound to that prefix. The constructor binds the
 * template and arguments once, through the logger's own BindMessageTemplate, and keeps the parsed
 * template and properties in fields. Write joins that prefix to each event's template, puts the
 * prefix properties before the event's properties, and forwards the rebuilt event to the inner
 * logger.
 */
using JetBrains.Annotations;
using Serilog;
using Serilog.Context;
using Serilog.Events;
using Serilog.Parsing;
using System;
using System.Linq;

namespace Rebex.SftpServer.Core
{
    using ILogger = Serilog.ILogger;
    /// <summary>
    /// Scopes logger the logger and provides it to the code, effectively eliminating repetitive arguments. 
    /// </summary>
    [PublicAPI]
    public partial class CustomLoggerLogContext : ILogger
    {
        /// <summary>
        /// Initializes new instance of <see cref="CustomLoggerLogContext"/>.
        /// </summary>
        /// <param name="baseLogger">Inner logger.</param>
        /// <param name="template">Message template.</param>
        /// <param name="args">Arguments for template.</param>
        public CustomLoggerLogContext(ILogger baseLogger, string template, params object[] args)
        {
            if (template is null)
                throw new ArgumentNullException(nameof(template));

            blxtt = baseLogger ?? throw new ArgumentNullException(nameof(baseLogger));
            // If binding fails, the constructor throws, so every constructed instance holds a
            // parsed prefix template and its properties.
            if (!((ILogger) this).BindMessageTemplate(template, args, out dodzk, out zxfye))
                throw new ArgumentException("some property is invalid :(");
        }

        /// <inheritdoc />
        public void Write(LogEvent logEvent)
        {
            var messageTemplate = Combine(dodzk, logEvent.MessageTemplate);
            // The prefix properties come before the event's own properties in the sequence passed
            // to the new event.
            var contextProperties = zxfye.Concat(logEvent.Properties.Select(pair => new LogEventProperty(pair.Key, pair.Value)));
            var updatedEvent = new LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, messageTemplate, contextProperties);
            blxtt.Write(updatedEvent);

            static MessageTemplate Combine(MessageTemplate p0, MessageTemplate p1)
            {
                // Tokens of the second template must point into the joined text. For example, with
                // the prefix "User {Name} " (12 characters), a text token at index 0 of the event
                // template moves to index 12.
                var offset = p0.Text.Length;
                var combinedTokens = p0.Tokens.Concat(p1.Tokens.Select(AdjustTokenLayout));
                return new MessageTemplate(p0.Text + p1.Text, combinedTokens);

                // Only text and property tokens are rebuilt, and any other token type throws.
                MessageTemplateToken AdjustTokenLayout(MessageTemplateToken input) => input switch
                {
                    TextToken textToken => new TextToken(textToken.Text, offset + textToken.StartIndex),
                    PropertyToken propertyToken => new PropertyToken(propertyToken.PropertyName, propertyToken.ToString(), propertyToken.Format, propertyToken.Alignment, propertyToken.Destructuring, propertyToken.StartIndex + offset),
                    _ => throw new NotSupportedException($"token type {input.GetType().FullName} is not supported")
                };
            }
        }
    }
}
