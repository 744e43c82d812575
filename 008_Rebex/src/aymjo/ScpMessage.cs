/*
 * Immutable value for one SCP protocol message. Each constructor accepts only its own command
 * kinds and throws ArgumentException for the others, and ToString renders the text line sent on
 * the wire. ScpConnection.ReadResponse builds these from incoming lines, and SendCommand
 * serialises them through ToBytes or, for single-byte commands, through the raw command value.
 * Times are held as Unix seconds and converted to UTC DateTime when read.
 */
#pragma warning disable 1591
namespace aymjo
{
	using Rebex.Net;
	using System;
	using System.Text;
	internal class ScpMessage
	{
        private readonly bqvzy command;

        private readonly string mode;

        private readonly long length;

        private readonly string fileName;

        /// <summary>
        /// Unix seconds taken from a time line; stays 0 for every other command.
        /// </summary>
        private readonly long modifiedSeconds;

        private readonly long accessedSeconds;

        private readonly string message;

        public string Message
        {
            get
            {
                return message;
            }
        }

        public DateTime ModifiedTime
        {
            get
            {
                return FromUnixTime(modifiedSeconds);
            }
        }

        public DateTime AccessedTime
        {
            get
            {
                return FromUnixTime(accessedSeconds);
            }
        }

        public bqvzy Command
        {
            get
            {
                return command;
            }
        }

        public string Mode
        {
            get
            {
                return mode;
            }
        }

        public long Length
        {
            get
            {
                return length;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
        }

        /// <summary>
        /// Only default(bqvzy) and zwumk carry no payload; every other value is rejected.
        /// </summary>
        public ScpMessage(bqvzy command)
        {
            if (command != default(bqvzy) && command != bqvzy.zwumk)
            {
                throw new ArgumentException("Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory",
                    "command");
            }
            this.command = command;
        }

        public ScpMessage(bqvzy command, string message)
        {
            if (command != bqvzy.jjflb && command != bqvzy.srxhk)
            {
                throw new ArgumentException(
                    "Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");
            }
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            this.command = command;
            this.message = message;
        }

        public ScpMessage(bqvzy command, string mode, long length, string fileName)
        {
            if (command != bqvzy.yvhur && command != bqvzy.rszwy)
            {
                throw new ArgumentException(
                    "Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");
            }
            if (mode == null)
            {
                throw new ArgumentNullException("mode");
            }
            if (fileName == null)
            {
                throw new ArgumentNullException("filename");
            }
            this.command = command;
            this.mode = mode;
            this.length = length;
            this.fileName = fileName;
        }

        public ScpMessage(bqvzy command, long modifiedSeconds, long accessedSeconds)
        {
            if (command != bqvzy.ghbgx)
            {
                throw new ArgumentException("Expected value is ScpCommand.SetTime", "command");
            }
            this.command = command;
            this.modifiedSeconds = modifiedSeconds;
            this.accessedSeconds = accessedSeconds;
        }

        /// <summary>
        /// Example: 86400 becomes exactly one day after the Unix epoch, with Kind set to Utc.
        /// </summary>
        private static DateTime FromUnixTime(long seconds)
        {
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return dateTime.AddSeconds(seconds);
        }

        /// <summary>
        /// Appends the newline terminator that ReadToken splits on at the receiving end.
        /// </summary>
        public byte[] ToBytes(Encoding encoding)
        {
            string str = ToString() + "\n";
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Renders a command for log text. Default becomes "OK"; codes up to 32 or from 127 show as
        /// two hex digits in parentheses, so code 10 gives "(0A)"; other codes show as their
        /// character.
        /// </summary>
        public static string FormatCommand(bqvzy command)
        {
            if (command == default(bqvzy))
            {
                return "OK";
            }
            int code = (byte)command;
            if (code <= 32 || code >= 127)
            {
                return yvbhm.qjjot("({0:X2})", code);
            }
            return ((char)code).ToString();
        }

        /// <summary>
        /// Directory headers always send length 0, file headers send mode, length and name, and
        /// time lines follow each seconds value with a 0 field. Commands with no line form,
        /// including default, srxhk and jjflb, yield "X".
        /// </summary>
        public override string ToString()
        {
            switch (command)
            {
                case bqvzy.rszwy:
                    return "D" + mode + " 0 " + fileName;
                case bqvzy.yvhur:
                    return "C" + mode + " " + length.ToString() + " " + fileName;
                case bqvzy.zwumk:
                    return "E";
                default:
                    if (command == bqvzy.ghbgx)
                    {
                        return "T" + modifiedSeconds.ToString() + " 0 " + accessedSeconds.ToString() + " 0";
                    }
                    break;
            }
            return "X";
        }
	}
}
