using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;
using Serilog.Events;

namespace przdo;

/// <summary>
/// A custom implementation for an ILogger that prefixes every log event with a message template.
/// </summary>
public class CustomLogger : ILogger {

    /// <summary>
    /// Creates a new instance of custom logger
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="formatText"></param>
    /// <param name="args"></param>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public CustomLogger(ILogger parent, string formatText, params Object[] args) {       
        // formatText is checked before parent, so with both null the formatText error is thrown.
        if (formatText == null) {
            throw new ArgumentNullException(global::af.av(2473));
        }

        this.parent = parent ?? throw new ArgumentNullException(global::af.av(2450));

        // The prefix template is parsed once here, and the constructor fails on a template that
        // will not bind, not at log time.
        if (((ILogger)this).BindMessageTemplate(formatText, args, out prefixMessageTemplate, out prefixLogEventProperties) == false) {
            throw new ArgumentException(message: global::af.av(2461));
        }
    }        

    /// <summary>
    /// Writes a log event.
    /// </summary>
    /// <param name="logEvent">The event to write.</param>
    public void Write(LogEvent logEvent) {
        // Prefix tokens come first, e.g. prefix "[{Session}] " and message "Login {User}" give
        // "[{Session}] Login {User}".
        var logMessageTemplate = CombineTemplates(prefixMessageTemplate, logEvent.MessageTemplate);
        // Prefix the properties to the original log event
        var logProperties = prefixLogEventProperties.Concat(logEvent.Properties.Select(p => new LogEventProperty(p.Key, p.Value)));
        // The timestamp, level and exception are kept; only the template and properties change.
        var logEventMod = new LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, logMessageTemplate, logProperties);
        parent.Write(logEventMod);
    }

    /// <summary>
    /// The log message template
    /// </summary>
    private MessageTemplate prefixMessageTemplate;

    /// <summary>
    /// The log message parameters (properties)
    /// </summary>
    private IEnumerable<LogEventProperty> prefixLogEventProperties;

    /// <summary>
    /// The parent logger
    /// </summary>
    private ILogger parent;

    /// <summary>
    /// Returns a new <see cref="MessageTemplate"/> that carries text and tokens from 
    /// both <paramref name="prefixTemplate"/> and <paramref name="logEventTemplate"/>.
    /// </summary>
    /// <param name="prefixTemplate">A <see cref="MessageTemplate"/>.</param>
    /// <param name="logEventTemplate">A <see cref="MessageTemplate"/>.</param>
    /// <returns>A new <see cref="MessageTemplate"/> that carries text and tokens from 
    /// both <paramref name="prefixTemplate"/> and <paramref name="logEventTemplate"/>.</returns>
    private static MessageTemplate CombineTemplates(MessageTemplate prefixTemplate, MessageTemplate logEventTemplate) {
        // Token order follows the text order, so the template text and tokens stay aligned.
        var tokens = prefixTemplate.Tokens.Concat(logEventTemplate.Tokens);
        return new MessageTemplate(prefixTemplate.Text + logEventTemplate.Text, tokens);
    }
}
