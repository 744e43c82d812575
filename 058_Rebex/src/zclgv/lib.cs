/*
 * Holds Win32 error code constants, a logon type value, and a Serilog logger wrapper that puts a
 * fixed, pre-bound prefix in front of every event before forwarding it. The constructor parses the
 * prefix template and binds its arguments once; Write then joins that prefix with each incoming
 * template and property set on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Serilog;
using Serilog.Events;
using Serilog.Parsing;

namespace zclgv
{
internal static class Win32Error
{
public const int Success = 0;
public const int FileNotFound = 2;
public const int AccessDenied = 5;
public const int InsufficientBuffer = 122;
public const int InvalidName = 123;
public const int Directory = 267;
public const int ServiceDoesNotExist = 1060;
public const int NotAllAssigned = 1300;
public const int NoSuchPrivilege = 1313;
public const int LogonFailure = 1326;
public const int AccountDisabled = 1331;
}
}
namespace zclgv
{
public enum LogonType
{
Service = 5
}
}
namespace zclgv
{
public class PrefixedLogger : ILogger
{
private readonly ILogger _baseLogger;

private readonly MessageTemplate _prefixTemplate;

private readonly IEnumerable<LogEventProperty> _prefixProperties;

public PrefixedLogger(ILogger baseLogger, string template, params object[] args)
{
// The template check runs before the baseLogger check, so a null template is reported first.
if (template == null)
{
throw new ArgumentNullException(v.am(13200));
}
_baseLogger = baseLogger ?? throw new ArgumentNullException(v.am(13209));
// Binding parses the prefix and captures args as properties; if binding fails, construction
// throws.
if (!((ILogger)this).BindMessageTemplate(template, args, out _prefixTemplate, out _prefixProperties))
{
throw new ArgumentException(v.am(13220));
}
}

public void Write(LogEvent logEvent)
{
MessageTemplate template = Combine(_prefixTemplate, logEvent.MessageTemplate);
// Prefix properties come first, followed by the event's own properties rewrapped as
// LogEventProperty objects.
IEnumerable<LogEventProperty> properties = _prefixProperties.Concat(logEvent.Properties.Select(property => new LogEventProperty(property.Key, property.Value)));
LogEvent prefixedEvent = new LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, template, properties);
_baseLogger.Write(prefixedEvent);
}

private static MessageTemplate Combine(MessageTemplate prefix, MessageTemplate message)
{
// Message tokens move right by the prefix length, e.g. a 7-character prefix moves a token at index
// 0 to index 7.
int offset = prefix.Text.Length;
IEnumerable<MessageTemplateToken> tokens = prefix.Tokens.Concat(message.Tokens.Select(token => ShiftToken(token, offset)));
return new MessageTemplate(prefix.Text + message.Text, tokens);
}

private static MessageTemplateToken ShiftToken(MessageTemplateToken token, int offset)
{
if (token is TextToken textToken)
{
return new TextToken(textToken.Text, offset + textToken.StartIndex);
}
if (token is PropertyToken propertyToken)
{
// The property token is rebuilt from its own raw text and format data, with only the start index
// shifted.
return new PropertyToken(propertyToken.PropertyName, propertyToken.ToString(), propertyToken.Format, propertyToken.Alignment, propertyToken.Destructuring, propertyToken.StartIndex + offset);
}
// Only text and property tokens are handled; any other token type throws.
throw new NotSupportedException(v.am(13125) + token.GetType().FullName + v.am(11226));
}
}
}
