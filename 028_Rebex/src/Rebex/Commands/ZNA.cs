using System;

namespace Rebex.Commands {

	/// <summary>
	/// SCP command: -t receives files (sink), -f sends them (source), -p keeps timestamps, -d
	/// expects a directory, -r recurses.
	/// </summary>
	internal class ZNA : NNA {

		readonly Rebex.IO.SPA fileSystem;
		readonly char[] pathSeparators;
		readonly char[] invalidPathChars;
		readonly char[] pathWildcards;
		string path;
		string sourcePattern; // used when acting as source (only items matching the pattern are sent to a client)
		readonly byte[] buffer;
		int dirLevel;
		readonly System.Collections.Generic.Stack<string> parentPaths = new System.Collections.Generic.Stack<string>();
		readonly CommandLineParser arguments;
		bool preserveTimestamp;
		bool isDir;
		bool recursive;
		bool timestampReceived;
		DateTime mtime;
		DateTime atime;
		bool isWinScp;

		public ZNA(TNA client, CommandLineParser arguments) : base(client) {
			this.fileSystem = client.GF;
			this.path = client.KF;
			this.buffer = new byte[8192];
			this.arguments = arguments;

			string ssh_client;
			client.YF.TryGetValue("SSH_CLIENT", out ssh_client);
			// WinSCP clients get a one-hour timestamp shift during daylight saving time, both when
			// receiving and when sending.
			if (ssh_client != null && ssh_client.StartsWith("WinSCP")) {
				this.isWinScp = true;
			}

			Rebex.IO.PPA ppa = this.fileSystem.RD();
			this.pathSeparators = new char[] { ppa.DirectorySeparatorChar, ppa.AltDirectorySeparatorChar };
			this.invalidPathChars = ppa.R();
			this.pathWildcards = new char[] { '?', '*' };
		}

		/// <summary>
		/// Only names of a single path element are accepted; ".." is always refused, and "." only
		/// where allowDotPath is true.
		/// </summary>
		bool VerifyFileName(string name, bool allowDotPath) {

			if (name == null || name.Length == 0)
				return false;

			if (name == ".")
				return allowDotPath;

			if (name == "..")
				return false;

			if (name.IndexOfAny(this.invalidPathChars) >= 0)
				return false;

			if (name.IndexOfAny(this.pathSeparators) >= 0)
				return false;

			return true;

		}

		protected override void QF() {

			try {
				bool sink = arguments.GetNamedArg("t") != null;
				bool source = arguments.GetNamedArg("f") != null;

				this.preserveTimestamp = arguments.GetNamedArg("p") != null;
				this.isDir = arguments.GetNamedArg("d") != null;
				this.recursive = arguments.GetNamedArg("r") != null;

				// check parameters
				if (source == sink) {
					ZF(1);
					if (!sink)
						SendResponse(2, null, "Client mode is not currently supported.");
					else
						SendResponse(2, null, "Cannot act both as the source and the sink.");

					return;
				}

				if (arguments.Parameters.Count > 1) {
					ZF(1);
					SendResponse(2, null, "More than one target or source specified.");
					return;
				}

				if (arguments.Parameters.Count == 0) {
					ZF(1);
					SendResponse(2, null, "No target or source specified.");
					return;
				}

				// check the path
				string param = arguments.Parameters[0];
				if (param.IndexOfAny(this.invalidPathChars) >= 0) {
					this.ZF(1);
					this.SendResponse(2, null, "Invalid path.");
					return;
				}

				// construct path
				this.path = this.fileSystem.XD(this.path, param);


				if (sink) {

					// SINK MODE (files are received)
					// --------------

					// A plain name that is not an existing directory denotes the target file,
					// the items are stored in its parent directory.
					Rebex.IO.JPA item;
					// Without a trailing '/', a name that is not an existing directory is taken as
					// the target file name, and items are stored in its parent.
					if (!param.EndsWith("/")) {
						item = this.fileSystem.MD(this.path);
						if (item == null || item.O != Rebex.IO.CPA.Directory)
							this.path = fileSystem.XD(this.path, ".."); // get to the upper directory
					}

					item = this.fileSystem.MD(this.path);
					if (item == null) {

						// create directory if not exists
						try {
							this.fileSystem.DD(path);
						}
						catch (Rebex.IO.NPA e) {
							this.ZF(1);
							this.SendResponse(2, this.path, e.Message);
							return;
						}

					}
					else if (item.O != Rebex.IO.CPA.Directory) {
						this.ZF(1);
						this.SendResponse(2, null, "Target is a file.");
						return;
					}

					// initial OK and receive items
					this.ReceiveItems();

				}
				else {


					// SOURCE MODE (files are sent)
					// ------------

					// a trailing "/." is kept, the directory is then sent as "."
					if (param.EndsWith("/.") || param.EndsWith("/./"))
						this.path += "/.";

					// check for wildcards in the source path
					int lastSlash = this.path.LastIndexOfAny(this.pathWildcards);
					if (lastSlash >= 0) {
						// send the matching items of the parent directory
						lastSlash = this.path.LastIndexOf('/');
						this.sourcePattern = this.path.Substring(lastSlash + 1);
						this.path = this.path.Substring(0, lastSlash);
						this.isDir = true;
					}
					else {
						// plain file/directory is specified
						this.sourcePattern = null;
					}

					// send items
					this.SendItems();
				}

			}
			catch (Exception e) {
				this.AA(e);
				this.ZF(1);
				this.SendResponse(2, null, "Internal server error.");
			}

		}

		#region Sink

		void ReceiveItems() {

			// The sink opens with a zero byte so the client starts sending.
			this.SendResponse(0, null, null);

			string line;
			while (true) {

				// next command
				line = this.LA();

				// log out
				if (line == null)
					return;

				// process command
				if (!this.ProcessCommand(line))
					return;

			}

		}

		string[] ParseCommand(string line) {

			// read command match

			if (line.Length < 6 || line[5] != ' ') {
				this.SendResponse(2, null, "Invalid command.");
				return null;
			}

			int lengthEndOffset = line.IndexOf(' ', 6);
			if (lengthEndOffset <= 6) {
				this.SendResponse(2, null, "Invalid length.");
				return null;
			}

			string[] pars = new string[3];
			pars[0] = line.Substring(1, 4); // mode, e.g. "0755"
			pars[1] = line.Substring(6, lengthEndOffset - 6);
			pars[2] = line.Substring(lengthEndOffset + 1);
			return pars;

		}

		bool ProcessCommand(string line) {

			// this method gets one command line

			if (line.Length == 0) {
				this.SendResponse(2, null, "Invalid line received.");
				return false;
			}

			// SCP commands:
			// Tmtime 0 atime 0 -> set modification & access time of the next item
			// Cmode length filename -> file 
			// Dmode block_size dir_name -> dir 
			// E -> end of dir

			char cmd = line[0];
			string newPath = this.path;

			try {
				switch (cmd) {
					case 'T':

						// get arguments
						string[] args = line.Substring(1).Split(' ');
						// "Tm 0 a 0" splits into four fields; only the first and third, the
						// seconds, are used.
						if (args.Length != 4) {
							this.SendResponse(2, null, "Invalid number of arguments.");
							return false;
						}
						// parse time
						if (!RZA.TryParse(args[0], out this.mtime) || !RZA.TryParse(args[2], out this.atime)) {
							this.SendResponse(2, null, "Invalid time.");
							return false;
						}

						// UTC conversion for WinSCP
						if (isWinScp) {
							if (mtime.ToLocalTime().IsDaylightSavingTime())
								mtime = mtime.AddHours(1);

							if (atime.ToLocalTime().IsDaylightSavingTime())
								atime = atime.AddHours(1);
						}

						this.timestampReceived = true;
						this.SendResponse(0, null, null);
						return true;

					case 'D':

						// parse command 
						string[] pars = this.ParseCommand(line);
						if (pars == null) { // error
							return false;
						}

						// get directory name
						string name = pars[2];

						// check directory name
						if (!this.VerifyFileName(name, true)) {
							// Code 1 is a non-fatal error: the sink keeps reading further
							// commands.
							this.SendResponse(1, name, "Invalid directory name.");
							return true;
						}

						// create directory path
						newPath = fileSystem.XD(this.path, name);

						// create directory or check for name duplicity
						Rebex.IO.JPA itm = this.fileSystem.MD(newPath);
						if (itm == null) {
							this.fileSystem.DD(newPath);
						}
						else if (itm.O != Rebex.IO.CPA.Directory) {
							this.SendResponse(1, newPath, "A file with an identical name already exists.");
							return true;
						}

						// OK
						this.parentPaths.Push(this.path);
						this.path = newPath;
						this.dirLevel++;
						this.SendResponse(0, null, null);
						return true;

					case 'C':

						// parse command
						pars = this.ParseCommand(line);
						if (pars == null) { // error
							return false;
						}

						// parse file length
						long len;
						if (!long.TryParse(pars[1], out len) || len < 0) {
							this.SendResponse(2, null, "Invalid file length.");
							return false;
						}

						// get file name
						name = pars[2];

						// check file name
						if (!this.VerifyFileName(name, false)) {
							this.SendResponse(1, name, "Invalid file name.");
							return true;
						}

						// create file path
						newPath = fileSystem.XD(this.path, name);

						// check name duplicity
						itm = this.fileSystem.MD(newPath);
						if (itm != null && itm.O != Rebex.IO.CPA.File) {
							this.SendResponse(1, newPath, "Cannot create a file because a directory with an identical name already exists.");
							return true;
						}

						// OK -> transfer and store
						return this.ReceiveFile(newPath, len);

					case 'E':

						this.SendResponse(0, null, null);

						// end of the top level -> stop
						if (this.dirLevel == 0)
							return false; // end
						if (this.dirLevel > 0)
							this.path = this.parentPaths.Pop(); // back to the directory of the matching "D"
						this.dirLevel--;
						return true;

					default:

						// unknown command
						this.SendResponse(1, null, "Unsupported SCP command.");
						return true;

				}
			}
			catch (Rebex.IO.NPA e) {
				this.SendResponse(1, newPath, e.Message);
				return true;
			}

		}

		bool ReceiveFile(string path, long length) {

			Rebex.IO.BPA fileStream = this.fileSystem.C(path, Rebex.IO.StorageMode.Create, Rebex.IO.HPA.D);

			try {

				// OK
				this.SendResponse(0, null, null);

				// copy
				int count;
				// Reads exactly length bytes; early end of input aborts without storing the data.
				while (length > 0) {
					count = (int)Math.Min(length, this.buffer.Length);
					count = this.IA.Read(this.buffer, 0, count);
					if (count <= 0) // end of input
						return false;
					// set part of the file
					fileSystem.N(fileStream, this.buffer, 0, count);
					length -= count;

				}

				// store file data
				this.fileSystem.T(fileStream, true);
				fileStream = null;

				// set the received timestamp
				if (this.timestampReceived) {
					((Rebex.IO.MPA)this.fileSystem).SD(path, new Rebex.IO.JPA(default(Rebex.IO.CPA?), default(Rebex.IO.TPA?), null, null, atime, mtime, null));
					this.timestampReceived = false;
				}

				// read end of file
				int eofChar = this.IA.ReadByte();
				// Each file's data is followed by a single zero byte from the client.
				if (eofChar != 0) {
					this.SendResponse(2, null, "Zero byte expected.");
					return false;
				}

				// OK
				this.SendResponse(0, null, null);
				return true;

			}
			catch (Rebex.IO.NPA e) {
				this.SendResponse(2, path, e.Message);
				return false;
			}
			finally {

				// close output stream if open
				if (fileStream != null)
					this.fileSystem.T(fileStream, false);

			}
		}

		#endregion

		#region Source

		void SendItems() {

			try {
				this.ReadResponse(); // wait for initial OK

				// get item
				Rebex.IO.JPA item;
				try {
					item = fileSystem.MD(this.path);
				}
				catch (Rebex.IO.NPA e) {
					this.SendResponse(2, this.path, e.Message);
					return;
				}

				if (item == null) {
					this.SendResponse(2, this.path, "No such file or directory.");
					return;
				}
				else if (this.isDir) {

					// not a directory -> send it as a single item
					if (item.O != Rebex.IO.CPA.Directory) {
						this.isDir = this.recursive = false;
					}

				}
				else if (item.O != Rebex.IO.CPA.File && !this.recursive) {
					this.SendResponse(2, this.path, "Not a regular file.");
					return;
				}

				// For a wildcard source the parent directory itself is not sent, only the items
				// that match.
				this.SendItem(item, path, sourcePattern, sourcePattern != null);

			}
			catch (ScpException e) {
				this.AA(e);
			}
		}

		bool SendItem(Rebex.IO.JPA item, string path, string pattern, bool transferRoot) {

			try {

				// preliminary checks
				if (item.T.Length == 0) // empty path?
					return true;
				if (item.T[0] == '.') {
					if (item.T.Length == 1) // dot file?
						return true;
					if (item.T == "..") // double dot file?
						return true;
				}

				// process by item type
				switch (item.O) {

					case Rebex.IO.CPA.File:

						return this.SendFile(item, path);

					case Rebex.IO.CPA.Directory:

						// enter directory
						if (!transferRoot) {
							string dirName = path.EndsWith("/.") ? "." : item.T;
							this.dirLevel++;
							this.YF("D0700 0 {0}", dirName);
							this.ReadResponse(); // wait for OK signal
						}

						// send directory content
						if (pattern == null)
							pattern = "*";

						if (this.recursive || transferRoot) {
							Rebex.IO.BPA enumio = fileSystem.O(path, pattern);
							bool success = false;
							try {
								while (true) {
									item = fileSystem.J(enumio);
									if (item == null) {
										success = true;
										break;
									}

									// Items carrying either of the A or R attribute flags are
									// skipped.
									if ((item.C & (Rebex.IO.TPA.A | Rebex.IO.TPA.R)) == 0) {
										if (!this.SendItem(item, fileSystem.XD(path, item.T), null, false)) {
											break;
										}
									}
								}

								if (!success)
									return false;
							}
							finally {
								this.fileSystem.T(enumio, success);
							}
						}

						// leave directory
						if (!transferRoot) {
							this.YF("E");
							this.ReadResponse(); // wait for OK signal
							this.dirLevel--;
						}

						// item transferred
						return true;

					default:
						return true;

				}

			}
			catch (Rebex.IO.NPA e) {
				this.SendResponse(2, path, e.Message);
				return false;
			}
		}

		bool SendFile(Rebex.IO.JPA item, string path) {

			try {

				// preserve timestamp if the start option is set
				if (this.preserveTimestamp) {

					this.mtime = item.Z;
					atime = item.Q;

					// UTC conversion for WinSCP
					if (isWinScp) {
						DateTime mlt = mtime.ToLocalTime();
						if (mlt.IsDaylightSavingTime())
							mtime = mtime.AddHours(-1);

						DateTime alt = atime.ToLocalTime();
						if (alt.IsDaylightSavingTime())
							atime = atime.AddHours(-1);
					}

					// send timestamp
					this.YF("T{0} 0 {1} 0", RZA.ToSeconds(mtime), RZA.ToSeconds(atime));
					this.ReadResponse();
				}

				long clen;
				Rebex.IO.BPA streamio = this.fileSystem.C(path, Rebex.IO.StorageMode.Open, Rebex.IO.HPA.I);
				bool success = false;
				try {
					// send path info
					clen = item.J;
					this.YF("C0700 {0} {1}", clen, item.T);
					this.ReadResponse(); // wait for OK signal
					// If the file is shorter than its announced size, the remainder is filled with
					// zeros, because the announced length has already been sent.
					while (clen > 0) {
						this.SA(); // check shutdown before reading the output (risk of lock otherwise)

						int itemBufl = (int)Math.Min(clen, buffer.Length);
						itemBufl = fileSystem.Q(streamio, buffer, 0, itemBufl);
						if (itemBufl == 0) // EOF?
							break;

						DA.Write(buffer, 0, itemBufl);
						clen -= itemBufl;
					}

					success = true;
				}
				finally {
					this.fileSystem.T(streamio, success);
				}

				// send the rest as zeros (when the file shrank during processing)
				Array.Clear(buffer, 0, buffer.Length);
				while (clen > 0) {
					this.SA(); // check shutdown before writing the output (risk of lock otherwise)

					int count = (int)Math.Min(clen, buffer.Length);
					DA.Write(buffer, 0, count);
					clen -= count;
				}

				// finish and wait OK signal
				DA.WriteByte(0);
				this.ReadResponse();

				return true;

			}
			catch (Rebex.IO.NPA e) {
				this.SendResponse(2, path, e.Message);
				return false;
			}
		}

		#endregion

		#region Message sending and receiving

		void ReadResponse() {

			// Any non-zero status is followed by an error line; the ScpException it raises ends
			// the whole transfer.
			int errorType = this.IA.ReadByte();
			if (errorType != 0) {

				// read error message
				string error = this.LA();
				throw new ScpException(string.Format("Error {0} reported by the SCP sink ({1}).", errorType, error));
			}

		}

		void SendResponse(byte type, string pathname, string msg) {

			// The status byte always goes out first; 1 and 2 add a "scp:" message line with its
			// final periods trimmed.
			DA.WriteByte(type);

			if (type != 0) {
				if (msg == null)
					msg = "Internal error";
				else
					msg = msg.TrimEnd('.');


				if (pathname != null)
					this.YF("scp: {0}: {1}", pathname, msg);
				else
					this.YF("scp: {0}", msg);
			}

		}

		class ScpException : Exception {

			public ScpException(string message)
					: base(message) {
			}

		}

		#endregion

	}
}
