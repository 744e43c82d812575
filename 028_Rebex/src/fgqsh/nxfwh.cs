using System;
using System.IO;
using System.Net.Sockets;

namespace fgqsh
{
	/// <summary>
	/// Represents a context for the shell command and its ongoing processing.
	/// </summary>
	public class nxfwh
	{
		private readonly inwvc terminalProcess;
		private readonly tkbgz sessionContext;
		private readonly bool hasTerminal;
		private readonly string currentDirectory;

		/// <summary>
		/// All values are captured once; hgfce keeps the path as it was at creation.
		/// </summary>
		internal nxfwh(inwvc process, tkbgz context, bool hasPseudoTerminal, string currentPath)
		{
			terminalProcess = process;
			sessionContext = context;
			hasTerminal = hasPseudoTerminal;
			currentDirectory = currentPath;
		}

		/// <summary>Returns a <see cref="otiua"/> that represents the current user on whose behalf a shell command is invoked.</summary>
		public otiua jdssd
		{
			// Null when the session's user object is not an otiua.
			get { return sessionContext.nyktw as otiua; }
		}

		/// <summary>Gets a value that indicates if a pseudo-terminal functionality is supported.</summary>
		public bool ixqgs
		{
			get { return hasTerminal; }
		}

		/// <summary>Gets the current path (or working directory) as reported by the client.</summary>
		public string hgfce
		{
			get { return currentDirectory; }
		}

		/// <summary>Clears the client terminal.</summary>
		public void taxxs()
		{
			// Each terminal call turns ObjectDisposedException into an IOException from xqkhd, so
			// callers handle a stopped terminal as an I/O failure.
			try
			{
				terminalProcess.nbamb();
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Sends the specified formatted text to the client terminal.</summary>
		/// <param name="format">A composite format string.</param>
		/// <param name="args">An array of objects to format.</param>
		public void myrti(string format, params object[] args)
		{
			try
			{
				terminalProcess.wppok(format, args);
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Sends the specified formatted text as a line to the client terminal.</summary>
		/// <param name="format">A composite format string.</param>
		/// <param name="args">An array of objects to format.</param>
		public void yupfa(string format, params object[] args)
		{
			try
			{
				terminalProcess.rvevk(format, args);
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Sets the exit status.</summary>
		public void mripj(object status)
		{
			try
			{
				terminalProcess.xxrjk(status);
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Sets the output status.</summary>
		public void muklq(object status)
		{
			try
			{
				terminalProcess.bfaue(status);
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Writes the current line terminator to the client terminal.</summary>
		public void vrvsy()
		{
			try
			{
				terminalProcess.ztfhj();
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Reads the next character from the client terminal.</summary>
		public char? rdisz()
		{
			try
			{
				return terminalProcess.uvqlx();
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Reads the next line of characters from the client terminal.</summary>
		public string vhcez()
		{
			try
			{
				// Same as yshww(false): the line comes back without trimming.
				return terminalProcess.oqncr(false);
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>Reads the next line of characters from the client terminal.</summary>
		public string yshww(bool trimWhiteSpace)
		{
			try
			{
				return terminalProcess.oqncr(trimWhiteSpace);
			}
			catch (ObjectDisposedException)
			{
				throw xqkhd();
			}
		}

		/// <summary>
		/// Builds a new exception per call so each throw carries its own stack trace.
		/// </summary>
		internal static IOException xqkhd()
		{
			return new IOException("Terminal was stopped.");
		}

		/// <summary>Gets a stream that contains raw contents of unnamed standard pipe.</summary>
		public Stream dhuhr()
		{
			return terminalProcess.gzrby;
		}

		/// <summary>Gets a stream usable for reading contents from a terminal.</summary>
		public Stream hcree()
		{
			return terminalProcess.iaopd;
		}

		/// <summary>Gets a stream usable for sending output to a terminal.</summary>
		public Stream kousy()
		{
			return terminalProcess.vjmoc;
		}
	}
}
