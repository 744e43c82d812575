/*
 * Holds one immutable SCP control message and turns it into its wire text. Each constructor
 * accepts only a fixed set of gngxf values and fills just the fields that kind uses, leaving the
 * rest at null or zero. ToString builds the text line, eyvmk adds the newline and encodes it, and
 * rkgqp gives a short label for a single command byte, used in log output.
 */
using System;
using System.Text;
namespace idwzl
{
internal class brscx
{
	private readonly gngxf command;
	private readonly string mode;
	private readonly long length;
	private readonly string fileName;
	private readonly long modificationTime;
	private readonly long accessTime;
	private readonly string message;
	public string xunnp
	{
		get
		{
			return message;
		}
	}
	public DateTime vzgmo
	{
		get
		{
			return FromUnixTime(modificationTime);
		}
	}
	public DateTime tjeot
	{
		get
		{
			return FromUnixTime(accessTime);
		}
	}
	public gngxf fdcjx
	{
		get
		{
			return command;
		}
	}
	public string nmhzi
	{
		get
		{
			return mode;
		}
	}
	public long mtshg
	{
		get
		{
			return length;
		}
	}
	public string vsftq
	{
		get
		{
			return fileName;
		}
	}
	/// <summary>
	/// Accepts only lmxog or bmzya, which carry no payload, so mode, fileName and message stay
	/// null.
	/// </summary>
	public brscx(gngxf command)
	{
		switch (command)
		{
		default:
			throw new ArgumentException("Expected value is ScpCommand.SetSuccess or ScpCommand.FinishDirectory", "command");
		case gngxf.lmxog:
		case gngxf.bmzya:
			this.command = command;
			break;
		}
	}
	public brscx(gngxf command, string message)
	{
		if (command != gngxf.kyzdm && command != gngxf.zzfkp)
		{
			throw new ArgumentException("Expected value is ScpCommand.SetWarning or ScpCommand.SetFatalError", "command");
		}
		if (message == null)
		{
			throw new ArgumentNullException("message");
		}
		this.command = command;
		this.message = message;
	}
	/// <summary>
	/// Builds an entry header for ntxyv or efene; the length is stored without a range check.
	/// </summary>
	public brscx(gngxf command, string mode, long length, string filename)
	{
		if (command != gngxf.efene && command != gngxf.ntxyv)
		{
			throw new ArgumentException("Expected value is ScpCommand.CreateFile or ScpCommand.CreateDirectory", "command");
		}
		if (mode == null)
		{
			throw new ArgumentNullException("mode");
		}
		if (filename == null)
		{
			throw new ArgumentNullException("filename");
		}
		this.command = command;
		this.mode = mode;
		this.length = length;
		fileName = filename;
	}
	public brscx(gngxf command, long modificationTime, long accessTime)
	{
		if (command != gngxf.pwgsr)
		{
			throw new ArgumentException("Expected value is ScpCommand.SetTime", "command");
		}
		this.command = command;
		this.modificationTime = modificationTime;
		this.accessTime = accessTime;
	}
	/// <summary>
	/// Counts seconds from midnight UTC at the Unix epoch, so 86400 gives one day later.
	/// </summary>
	private static DateTime FromUnixTime(long seconds)
	{
		DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		return dateTime.AddSeconds(seconds);
	}
	/// <summary>
	/// Appends the newline that ReadUntil('\n') on the other side waits for, then encodes with the
	/// caller's encoding.
	/// </summary>
	public byte[] eyvmk(Encoding encoding)
	{
		string s = ToString() + "\n";
		return encoding.GetBytes(s);
	}
	public static string rkgqp(gngxf command)
	{
		if (command == gngxf.lmxog)
		{
			return "OK";
		}
		int code = (byte)command;
		// Codes up to 32 and from 127 up print as two hex digits in parentheses, so 10 becomes
		// (0A); other codes print as their own character.
		if (code <= 32 || code >= 127)
		{
			return buqhy.hzwmp("({0:X2})", code);
		}
		return ((char)code).ToString();
	}
	public override string ToString()
	{
		switch (command)
		{
		default:
			// lmxog, kyzdm and zzfkp are sent as one raw byte rather than as text, so they fall to
			// this placeholder.
			return "X";
		case gngxf.ntxyv:
			return "D" + mode + " 0 " + fileName;
		case gngxf.efene:
			return "C" + mode + " " + length + " " + fileName;
		case gngxf.pwgsr:
			return "T" + modificationTime + " 0 " + accessTime + " 0";
		case gngxf.bmzya:
			return "E";
		}
	}
}
}
