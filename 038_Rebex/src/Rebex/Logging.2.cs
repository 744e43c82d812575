using System;

namespace Rebex
{
	/// <summary>
	/// Internal logger; Level lets callers skip building messages the logger would not write.
	/// </summary>
	internal interface ILogger
	{
		LogLevel Level { get; }
		void Write(LogLevel level, string area, string message);
		/// <summary>
		/// The buffer overload logs count bytes of binary data starting at offset.
		/// </summary>
		void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
	}

	/// <summary>
	/// Public sink that also receives the type and numeric id of the object that logged, so output
	/// from several instances can be told apart.
	/// </summary>
	public interface ILogWriter
	{
		LogLevel Level { get; set; }
		void Write(LogLevel level, Type objectType, int objectId, string area, string message);
		void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
	}

	internal interface INotificationTarget
	{
		void Notify(Notification notification);
	}
}
