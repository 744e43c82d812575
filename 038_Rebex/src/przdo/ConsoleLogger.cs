using System;
using LogLevel = Rebex.LogLevel;

namespace przdo
{
	/// <summary>Completes <see cref="wxuft"/> to provide logging to the <see cref="System.Console" />.</summary>
	/// <remarks>
	/// <para>Message types are color-coded unless this is turned off via <see cref="UseColors"/>.
	/// </para>
	/// </remarks>
	public class ConsoleLogger : wxuft
	{
		// Private data
		                      private object      syncRoot              ;
		                      private LogLevel currentMessageType ;
		                      private bool        useColors = false     ;

		
		/// <summary>Initializes a new console logger.</summary>
		/// <remarks>The logger logs messages up to <see cref="LogLevel.Info"/>.</remarks>
		public ConsoleLogger() : this( LogLevel.Info )
		{
		}
		
		/// <summary>Initializes a new console logger.</summary>
		/// <param name="logLevel">Maximal priority of routinely logged messages</param>
		public ConsoleLogger( LogLevel logLevel )
		{
			// Stores the level in the base-class field that both overrides compare against;
			// messages below it are dropped before any locking or formatting.
			Level = logLevel;
			syncRoot = new object();
			// Colors are on by default and are turned off only when this environment variable
			// exists, whatever its value.
			UseColors = Environment.GetEnvironmentVariable( "RebexTS_DisableConsoleColors" ) == null;
		}
		
		
		/// <summary>The value that indicates whether message types are color encoded.</summary>
		public bool UseColors
		{
			get
			{
				return useColors;
			}
			set
			{
				useColors = value;
			}
		}
		
		#region Protected Virtual Members
		
		/// <summary>Logs a message with type, time and other available information.</summary>
		/// <param name="messageType">Message type</param>
		/// <param name="source">Message source</param>
		/// <param name="sourceIndex">Message source index</param>
		/// <param name="text">Message text</param>
		/// <param name="details">Message details or null</param>
		public override void Write( LogLevel messageType , Type source, int sourceIndex, string text, string details )
		{
			// do not parse the message if it's not going to be logged anyways
			if ( messageType < Level || messageType == LogLevel.Off )
			{
				return;
			}
			
			// The lock keeps the message type set here paired with the rjafl calls the base method
			// makes, so concurrent messages cannot swap colors.
			lock ( syncRoot )
			{
				currentMessageType = messageType;
				try
				{
					// write the message
					base.Write( messageType, source, sourceIndex, text, details );
				}
				finally
				{
					// Resetting in finally means a throwing base call cannot leave a stale type
					// that would color later output.
					currentMessageType = LogLevel.Info;
				}
			}
		}
		
		/// <summary>Logs a message with binary data.</summary>
		/// <param name="messageType">Message type</param>
		/// <param name="source">Message source</param>
		/// <param name="sourceIndex">Message source index</param>
		/// <param name="title">Message title</param>
		/// <param name="details">Message details or null</param>
		/// <param name="buffer">Buffer containing the raw data.</param>
		/// <param name="offset">Start of the data in the buffer.</param>
		/// <param name="count">Number of bytes to write starting at offset.</param>
		public override void Write( LogLevel messageType , Type source, int sourceIndex, string title, string details, byte[] buffer, int offset, int count )
		{
			// do not parse the message if it's not going to be logged anyways
			if ( messageType < Level || messageType == LogLevel.Off )
			{
				return;
			}
			
			// Same pairing as the text overload: the type must stay fixed while the base class
			// writes the binary dump.
			lock ( syncRoot )
			{
				currentMessageType = messageType;
				try
				{
					// parse the message and write it
					base.Write( messageType, source, sourceIndex, title, details, buffer, offset, count );
				}
				finally
				{
					// Restored even on failure so the next write starts from the default type.
					currentMessageType = LogLevel.Info;
				}
			}
		}
		
		#endregion
		
		#region Protected Methods
		
		/// <summary>
		/// Static because the console is process-wide; loggers with separate syncRoot objects still
		/// must not interleave color changes.
		/// </summary>
		private static object consoleLock = new object();
		
		/// <summary>Writes the text to <see cref="System.Console" />.</summary>
		/// <param name="text">Text to write</param>
		protected override void rjafl( string text )
		{
            lock ( consoleLock )
            {
                // On this branch text is written without touching ForegroundColor at all, so the
                // color is never read or restored.
                if ( xrpcj.cqzbk )
                {
                    // write without color
                    Console.Write( text );
                    return;
                }

                // Read once so a concurrent change to UseColors cannot set a color here and then
                // skip restoring it in finally.
                bool colored = UseColors;
                ConsoleColor oldColor = Console.ForegroundColor;
                try
                {
                    // write with the proper color
                    if ( colored )
                    {
                        // Unlisted message types fall back to Gray, the same color as dgbne.
                        Console.ForegroundColor = currentMessageType switch
                        {
                            LogLevel.Error => ConsoleColor.Red,
                            LogLevel.Info => ConsoleColor.White,
                            LogLevel.Debug => ConsoleColor.Gray,
                            LogLevel.Verbose => ConsoleColor.DarkGreen,
                            _ => ConsoleColor.Gray
                        };
                    }
                    Console.Write( text );
                }
                finally
                {
                    // The previous color is put back even if Write throws, so other console output
                    // keeps its color.
                    if ( colored )
                        Console.ForegroundColor = oldColor;
                }
            }
		}
		
		#endregion
	}
}
