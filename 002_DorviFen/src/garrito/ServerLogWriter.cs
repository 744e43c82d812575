/*
 * Receives server log messages through the overridden iickl and forwards them to the global
 * Serilog logger, translating the server's levels into Serilog's. Messages starting with a fixed
 * bracketed prefix followed by a bracketed number are split: the number becomes a session property
 * and only the rest is written. All written text has its braces doubled so Serilog does not read
 * them as template holes. Error-level messages are checked against known transient texts and
 * filtered or downgraded before logging.
 */
using Serilog.Events;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace garrito
{
	public class ServerLogWriter : dpfch
	{
		//-------------------------------------------------------------------------
		#region Fields and properties


		//-------------------------------------------------------------------------
		#region warningMessages - Messages logged as warnings

		private static readonly string[] warningMessages = new[]{
			"Connection refused",
			"A blocking operation was interrupted by a call to WSACancelBlockingCall"
		};

		public static bool IsWarningException(Exception exception)
		{
			// Matches by case-sensitive substring: a message containing "Connection refused"
			// anywhere counts.
			return warningMessages.Any(exception.Message.Contains);
		}

		public static bool IsWarningMessage(string message)
		{
			return warningMessages.Any(message.Contains);
		}
		#endregion

		//----------------------------------------------------------------------
		#region ignoredMessages - Ignored messages

		private static readonly string[] ignoredMessages = warningMessages;

		public static bool IsIgnoredMessage(string message)
		{
			return ignoredMessages.Any(message.Contains);
		}

		public static bool IsIgnoredException(Exception exception)
		{
			return ignoredMessages.Any(exception.Message.Contains);
		}

		#endregion

		//-------------------------------------------------------------------------
		#region sessionMessagePattern - Server message with session ID

		private static readonly Regex sessionMessagePattern = new Regex(@"^\[0x20C985\]\s+?\[(\d+)\]\s+?(.+?)$", RegexOptions.Compiled);

		#endregion
		#endregion

		//-------------------------------------------------------------------------
		#region WriteToLog - Logging

		private void WriteToLog(LogEventLevel level, string message)
		{
			// For example, the prefix followed by "[12] Client connected" logs session 12 with the
			// text "Client connected". Any message without the prefix is logged whole.
			var match = sessionMessagePattern.Match(message);

			if(match.Success)
			{
				// The session number goes in as an int property. Only the remaining text is
				// escaped, because it is concatenated into the template.
				Serilog.Log.Write(level, "[{session}] " + EscapeTemplate(match.Groups[2].Value), int.Parse(match.Groups[1].Value));
			}
			else
			{
				Serilog.Log.Write(level, EscapeTemplate(message));
			}
		}

		public override void iickl(vtleb level, Type sourceType, int id, string area, string message)
		{
			switch(level)
			{
				// Messages at level All are dropped, not logged.
				case vtleb.All:
					return;

				// Serilog's Verbose is not used: server Verbose and Debug both land at Debug.
				case vtleb.Verbose:
					this.WriteToLog(LogEventLevel.Debug, message);
					break;

				case vtleb.Debug:
					this.WriteToLog(LogEventLevel.Debug, message);
					break;

				case vtleb.Info:
					this.WriteToLog(LogEventLevel.Information, message);
					break;

				case vtleb.Error:
					if(IsIgnoredMessage(message)) return;
					if(IsWarningMessage(message))
					{
						this.WriteToLog(LogEventLevel.Warning, message);
					}
					else
					{
						this.WriteToLog(LogEventLevel.Error, message);
					}
					break;

				// Any other server level is logged as Information.
				default:
					this.WriteToLog(LogEventLevel.Information, message);
					break;
			}
		}

		/// <summary>
		/// Example: "a {b}" becomes "a {{b}}", which Serilog prints back as "a {b}".
		/// </summary>
		internal static string EscapeTemplate(string text) => text.Replace("{", "{{").Replace("}", "}}");
		#endregion
	}
}
