/*
 * Holds one SCP protocol message: a status byte (OK, warning or fatal error) or a text record for
 * a file, a directory, a directory end or timestamps. Each constructor accepts only its own
 * command kinds and leaves the other fields at their defaults. ToString and GetBytes build the
 * wire text that KQL sends, and KQL.ReceiveResponse builds instances from parsed replies.
 */
using System;
using Rebex.Net;
using System.Text;

namespace Rebex.Net
{
	internal class SQL
	{
		/// <summary>
		/// Which fields mean anything depends on command: mode, length and fileName for file and
		/// directory records, the two dates for timestamps, and remoteException for warnings and
		/// errors.
		/// </summary>
		private readonly BQL command;
		private readonly string mode;
		private readonly long length;
		private readonly string fileName;
		private readonly long modificationDate;
		private readonly long accessDate;
        private readonly string remoteException;

		// success and finish dir commands
		public SQL( BQL commandByte )
		{
			if ( commandByte != BQL.ConfirmProcessing && commandByte != BQL.FinishDirectory )
				throw new ArgumentException( "Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory", "command" );

			command = commandByte;
		}

		// errors
		public SQL( BQL commandByte, string message )
		{
			if ( commandByte != BQL.SetWarning && commandByte != BQL.SetFatalError )
				throw new ArgumentException( "Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command" );

			if ( message == null ) throw new ArgumentNullException( "message" );

			command = commandByte;
			this.remoteException = message;
		}

		// file and directory commands
		public SQL( BQL commandByte, string mode, long length, string fileName )
		{
			if ( commandByte != BQL.CreateFile && commandByte != BQL.CreateDirectory )
				throw new ArgumentException( "Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command" );

			if ( mode == null ) throw new ArgumentNullException( "mode" );
			if ( fileName == null ) throw new ArgumentNullException( "filename" );

			this.command = commandByte;
			this.mode = mode;
			this.length = length;
			this.fileName = fileName;
		}

		// timestamps
		public SQL( BQL commandByte, long modificationDate, long accessDate )
		{
			if ( commandByte != BQL.SetTime )
				throw new ArgumentException( "Expected value is ScpCommand.SetTime", "command" );

			this.command = commandByte;
			this.modificationDate = modificationDate;
			this.accessDate = accessDate;
		}

        public string RemoteException
        {
			get { return remoteException; }
		}

        public DateTime ModificationDate
        {
            get { return ToDateTime(modificationDate); }
		}

        public DateTime AccessDate
        {
            get { return ToDateTime(accessDate); }
		}

        public BQL Command
        {
			get { return command; }
		}

        public string Mode
        {
			get { return mode; }
		}

        public long FileLength
        {
			get { return length; }
		}

        public string FileName
        {
			get { return fileName; }
		}

		/// <summary>
		/// Treats the value as seconds since the Unix epoch in UTC; for example, 90 is one minute
		/// thirty seconds past it.
		/// </summary>
		static DateTime ToDateTime( long date )
		{
			DateTime start = new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc );
			return start.AddSeconds( date );
		}

		/// <summary>
		/// Appends the newline that ends every SCP text record; a file record becomes, for example,
		/// "C0644 10 a.txt\n" in the given encoding.
		/// </summary>
		public byte[] GetBytes( Encoding encoding )
		{
			string data = ToString() + "\n";
			return encoding.GetBytes( data );
		}

		/// <summary>
		/// Gives "OK" for the confirmation byte; other values show as their character when
		/// printable (33 to 126) and otherwise go through the "({0:X2})" format string.
		/// </summary>
		public static string GetCommandString( BQL command )
		{
			switch ( command )
			{
                case BQL.ConfirmProcessing:
					return "OK";

				default:
                    int byteValue = (byte)command;
                    if (byteValue <= 32 || byteValue >= 127)
                    return Rebex.DS.HH("({0:X2})", byteValue);
                    else
                        return ((char)byteValue).ToString();
			}
		}

		/// <summary>
		/// A directory record always announces length 0, and timestamps carry 0 after each seconds
		/// value. Commands without a text form, such as OK, give "X".
		/// </summary>
		public override string ToString()
		{
			switch ( command )
			{
				case BQL.CreateDirectory:
					return "D" + mode + " 0 " + fileName;
				case BQL.CreateFile:
					return "C" + mode + " " + length + " " + fileName;
				case BQL.SetTime:
					return "T" + modificationDate + " 0 " + accessDate + " 0";
                case BQL.FinishDirectory:
                    return "E";
			}
			return "X";
		}
	}
}
