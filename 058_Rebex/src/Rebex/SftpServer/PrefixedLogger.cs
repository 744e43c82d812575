/*
 * Wraps a Serilog logger so that every event it writes begins with a fixed message template. The
 * constructor binds that prefix template and its values once, and Write then joins the prefix
 * text, tokens and properties with each event's own before handing a new event to the inner
 * logger.
 */
using System;
using System.Linq;
using Serilog;
using Serilog.Events;

namespace Rebex.SftpServer;
using ILogger = Serilog.ILogger;

/// <summary>
/// Logger that puts a fixed message template and its properties in front of every event
/// </summary>
public partial class PrefixedLogger : ILogger
{
	public PrefixedLogger( ILogger logger, string messageTemplate, params object[] propertyValues )
	{
		if ( messageTemplate is null )
			throw new ArgumentNullException( nameof( messageTemplate ) );

		_logger = logger ?? throw new ArgumentNullException( nameof( logger ) );

		// The prefix is bound through this logger's own ILogger.BindMessageTemplate, and the
		// constructor throws if binding fails.
		if ( !( (ILogger)this ).BindMessageTemplate( messageTemplate, propertyValues, out _prefixTemplate, out _prefixProperties ) )
			throw new ArgumentException( "The message template could not be bound." );
	}

	public void Write( LogEvent logEvent )
	{
		var template = Combine( _prefixTemplate, logEvent.MessageTemplate );
		var properties = _prefixProperties.Concat( logEvent.Properties.Select( p => new LogEventProperty( p.Key, p.Value ) ) );

		_logger.Write( new LogEvent( logEvent.Timestamp, logEvent.Level, logEvent.Exception, template, properties ) );
	}

	private static MessageTemplate Combine( MessageTemplate prefix, MessageTemplate template )
	{
		// The two parts are joined with no separator, so any spacing between them must be in the
		// prefix template.
		var tokens = prefix.Tokens.Concat( template.Tokens );
		return new MessageTemplate( string.Concat( prefix.Text, template.Text ), tokens );
	}
}
