using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.ComponentModel;
using jvmqm = Rebex.LogLevel;

namespace przdo
{
	/// <summary>Completes <see cref="wxuft"/> to provide logging to file.</summary>
	/// <remarks>
	/// <para>Messages are written to the file immediately. All loggers writing to the same file share one open file,
	/// which is closed when the last of them is disposed.
	/// </para>
	/// </remarks>
	public class FileLogger : wxuft
	{
		private readonly string fileName;
		
		private LogFile logFile;
		
		private static readonly Dictionary<string, LogFile> logFiles =
			new Dictionary<string, LogFile>(); // normalized filename to LogFile mapping
		
		/// <summary>Initializes a FileLogger instance that logs to file.</summary>
		/// <param name="logFileName">Filename of log file. Write access is required.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="logFileName"/> is null.</exception>
		/// <exception cref="System.ArgumentException"><paramref name="logFileName"/> is an empty string.</exception>
		public FileLogger( string logFileName ) : this( logFileName, jvmqm.Info )
		{
		}
		
		/// <summary>Initializes a FileLogger instance.</summary>
		/// <param name="logFileName">Filename of log file. Write access is required.</param>
		/// <param name="logLevel">Maximal priority of routinely logged messages</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="logFileName"/> is null.</exception>
		/// <exception cref="System.ArgumentException"><paramref name="logFileName"/> is an empty string.</exception>
		public FileLogger( string logFileName, jvmqm logLevel )
		{
			if ( logFileName == null )
				throw new ArgumentNullException( "logFileName" );
			if ( logFileName.Length == 0 )
				throw new ArgumentException( "Filename cannot be empty string.", "logFileName" );
			
			fileName = logFileName;
			Level = logLevel;

			// Different spellings of one path map to one key, so all loggers for a file share one
			// LogFile.
			string s = FileHelper.GetFullPath( fileName );
			// Lowercased only on this branch, making the key case-insensitive there.
			if ( !xrpcj.ozbut )
				s = s.ToLower( System.Globalization.CultureInfo.InvariantCulture );

            // The static map and the reference counts are guarded by this lock in both
            // construction and disposal.
            lock ( logFiles )
			{
				if ( !logFiles.TryGetValue( s, out logFile ) )
				{
					logFile = new FileLogger.LogFile( s, logFileName );
					logFiles.Add(
						s, logFile
						);

					// The session line is written only when this logger's level is not qfxbh, and
					// only by the first logger for the file.
					if ( Level != jvmqm.Off )
					{
						// write a "Session started on xx:xx" message into the Log File
						logFile.Write( "Session started on " + DateTime.Now.ToString() + Environment.NewLine, false );
						
						// Follows the session line on the newly created file.
						hvdyn();
					}
				}
				else
                    logFile.AddReference();
			}
		}
		
		/// <summary>Gets the filename of the log file read from FileLogger constructor.</summary>
		public string Path
		{
			get
			{
				return fileName;
			}
		}

		/// <summary>Gets the filename of the log file read from FileLogger constructor.</summary>
		/// <remarks>
		/// <para>
		///		This is a <b>deprecated</b> member. Please use <see cref="FileLogger.Path"/> instead.
		///	</para>
		/// </remarks>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ Obsolete( "The Filename property has been deprecated. Use the Path property instead.", true ) ]
		public string Filename
		{
			get
			{
				return fileName;
			}
		}

		#region Protected Overrides
		
		/// <summary>Gets a value indicating whether the object was disposed.</summary>
		protected override bool tdsob
		{
			get
			{
				return logFile == null;
			}
		}
		
		/// <summary>Releases unmanaged and - optionally - managed resources.</summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to releases only unmanaged resources.</param>
		protected override void sarpk( bool disposing )
		{
			// Shares the constructor's lock so a file cannot be closed while another logger is
			// attaching to it.
			lock ( logFiles )
			{
				// if LogFile exists (it may NOT exist, e.g. if creation threw an exception)
				LogFile lf = logFile;
				if ( lf == null )
					return;

				// Cleared first so repeated disposal or finalization releases the reference only
				// once.
				logFile = null;

				// Only the last reference removes the map entry and closes the file.
				if ( lf.Release() == 0 )
				{
                    logFiles.Remove( lf.NormalizedName );
                    // clean up
                    lf.Close();
				}
			}
		}
		
		/// <summary>Logs the whole message to the log file.</summary>
		/// <param name="text">Message text that can be split to lines</param>
		protected override void rjafl( string text )
		{
			// Read once so a concurrent dispose cannot null the field between the check and the
			// write.
			LogFile lf = logFile;
			if ( lf == null )
				throw new ObjectDisposedException( GetType().Name );
			lf.Write(
				text, true );
		}
		
		/// <summary>Releases all resources.</summary>
		~FileLogger()
		{
			// The finalizer still releases the shared reference so an undisposed logger does not
			// keep the file open forever.
			sarpk( false );
		}
		
		#endregion
		
		private class LogFile
		{
			private readonly object syncRoot;
			private readonly string normalizedName;
			private readonly Stream stream; // file handle
			private readonly TextWriter writer;
			private int referenceCount; // reference counter

			public string NormalizedName
			{
				get
				{
					return normalizedName;
				}
			}

			public int AddReference()
			{
				// Not synchronized itself; callers hold the lock on the logger map.
				referenceCount++;
				return referenceCount;
			}

			public int Release()
			{
				referenceCount--;
				return referenceCount;
			}

			public LogFile( string normalizedFilename, string filenameForOpening )
			{
				syncRoot = new object();
				// create the log file
				normalizedName = normalizedFilename;
				referenceCount = 1;
				// Append mode plus ReadWrite sharing lets the file be read or written by others
				// while logging continues.
				stream = FileHelper.Open(
					filenameForOpening, FileMode.Append, FileAccess.Write, FileShare.ReadWrite );
				writer = new StreamWriter(
					stream, new UTF8Encoding( false ) );
			}

			public void Write( string text, bool flush )
			{
				// Writes are serialized per file because several loggers may write through this
				// one object.
				lock ( syncRoot )
				{
					writer.Write(
						text );

					if ( flush )
						writer.Flush();
				}
			}

			public void Close()
			{
				// this is called when the reference counter == 0

				if ( stream.CanWrite )
				{
					writer.Close();
				}
			}
		}
	}
}
