/*
 * Wraps another Serilog logger and forwards each event to it, with a template and properties bound
 * once at construction placed ahead of the event's own template and properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Serilog.Events;
using Serilog.Parsing;

namespace zalbenor
{
    // Custom implementation of Serilog.ILogger
    public partial class cprth : Serilog.ILogger
    {
        public cprth(Serilog.ILogger baseLogger, string messageTemplate, params object[] propertyValues)
        {
            if (messageTemplate == null) throw new ArgumentNullException("template");
            ddctl = baseLogger ?? throw new ArgumentNullException(nameof(baseLogger));
            // Binding runs once here, and its template and property results are reused by every
            // Write; if binding fails, the constructor throws.
            if (!((Serilog.ILogger)this).BindMessageTemplate(messageTemplate, propertyValues, out ldphq, out hejeg))
                throw new System.ArgumentException("Unable to bind message template.");
        }

        public void Write(Serilog.Events.LogEvent logEvent)
        {
            // For example, a bound text "[Job {Id}] " and an event text "Done" merge into "[Job
            // {Id}] Done".
            var mergedMessageTemplate = MergeTemplates(ldphq, logEvent.MessageTemplate);
            IEnumerable<LogEventProperty> passedProperties = logEvent.Properties.Select(p => new LogEventProperty(p.Key, p.Value));
            // The bound properties come before the event's properties.
            var mergedProperties = hejeg.Concat(passedProperties);
            var parsedEvent = new LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, mergedMessageTemplate, mergedProperties);
            ddctl.Write(parsedEvent);
        }

        static MessageTemplate MergeTemplates(MessageTemplate p1, MessageTemplate p2)
        {
            // The tokens are joined in the same order as the text, first template first.
            IEnumerable<MessageTemplateToken> messageTemplateTokens = p1.Tokens.Concat(p2.Tokens);
            string concatenatedText = p1.Text + p2.Text;
            return new MessageTemplate(concatenatedText, messageTemplateTokens);
        }
    }
}
