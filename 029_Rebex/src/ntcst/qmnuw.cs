/*
 * Channel request made of a request type, a want-reply flag and fields specific to that type.
 * Outgoing requests come from the static factories, which set only the fields their type needs,
 * and whnjr writes them out. Incoming requests are parsed by the reader constructor into the same
 * properties. Writing exit-status uses mvlmk while reading it fills avedi, and reading a pty-req
 * stops after the columns and rows.
 */
namespace ntcst
{
	using Rebex.Net;

	internal class qmnuw : ehrzj, zfufa
	{
		/// <summary>
		/// Set only by rmspe; when present, the command is encoded with it and written as bytes
		/// instead of as a string.
		/// </summary>
		private System.Text.Encoding encoding;

		private string requestType;
		public string vhrtq
		{
			get
			{
				return this.requestType;
			}
			private set
			{
				this.requestType = value;
			}
		}

		private bool wantReply;
		public bool vsmoj
		{
			get
			{
				return this.wantReply;
			}
			private set
			{
				this.wantReply = value;
			}
		}

		private int exitCode;
		public int mvlmk
		{
			get
			{
				return this.exitCode;
			}
			private set
			{
				this.exitCode = value;
			}
		}

		private string command;
		public string mxodl
		{
			get
			{
				return this.command;
			}
			private set
			{
				this.command = value;
			}
		}

		private int columns;
		public int orazx
		{
			get
			{
				return this.columns;
			}
			private set
			{
				this.columns = value;
			}
		}

		private int rows;
		public int eeamw
		{
			get
			{
				return this.rows;
			}
			private set
			{
				this.rows = value;
			}
		}

		private string terminalType;
		public string piokp
		{
			get
			{
				return this.terminalType;
			}
			private set
			{
				this.terminalType = value;
			}
		}

		private int breakLength;
		public int spvhw
		{
			get
			{
				return this.breakLength;
			}
			private set
			{
				this.breakLength = value;
			}
		}

		private uint exitStatus;
		public uint avedi
		{
			get
			{
				return this.exitStatus;
			}
			private set
			{
				this.exitStatus = value;
			}
		}

		private string signalName;
		public string bopsy
		{
			get
			{
				return this.signalName;
			}
			private set
			{
				this.signalName = value;
			}
		}

		private bool coreDumped;
		public bool xgpwx
		{
			get
			{
				return this.coreDumped;
			}
			private set
			{
				this.coreDumped = value;
			}
		}

		private string errorMessage;
		public string zcbdc
		{
			get
			{
				return this.errorMessage;
			}
			private set
			{
				this.errorMessage = value;
			}
		}

		public override void whnjr(nbuvr writer)
		{
			writer.mnqlp(this.vhrtq);
			writer.mwaqx(this.vsmoj);
			// The command slot holds the subsystem name, the exec command or the pty-req terminal
			// name, and it is written right after the header for every type that sets it. For
			// pty-req this places the terminal name before the dimensions.
			if (this.mxodl != null)
			{
				if (this.encoding == null)
				{
					writer.mnqlp(this.mxodl);
				}
				else
				{
					writer.afgpb(this.encoding.GetBytes(this.mxodl));
				}
			}
			switch (this.vhrtq)
			{
				case "pty-req":
					writer.vzoxl(this.orazx);
					writer.vzoxl(this.eeamw);
					// Pixel sizes are derived at 8 by 16 pixels per character cell, so 80 columns
					// and 24 rows give 640 by 384.
					writer.vzoxl(this.orazx * 8);
					writer.vzoxl(this.eeamw * 16);
					// pty-req ends with the terminal-modes string held in piokp.
					writer.mnqlp(this.piokp);
					return;
				case "window-change":
					writer.vzoxl(this.orazx);
					writer.vzoxl(this.eeamw);
					writer.vzoxl(this.orazx * 8);
					writer.vzoxl(this.eeamw * 16);
					return;
				case "break":
					writer.vzoxl(this.spvhw);
					return;
				case "exit-status":
					writer.vzoxl(this.mvlmk);
					return;
				default:
					return;
			}
		}

		public qmnuw(nbuvr reader)
			: base(ajuko.cpfzm)
		{
			try
			{
				this.vhrtq = reader.talqb();
				this.vsmoj = reader.bhipu();
				switch (this.vhrtq)
				{
					// Types not listed here, such as shell or break, read nothing after the flag.
					case "exec":
					case "subsystem":
						this.mxodl = reader.talqb();
						break;
					case "pty-req":
						this.mxodl = reader.talqb();
						this.orazx = reader.mfyfg();
						this.eeamw = reader.mfyfg();
						break;
					case "window-change":
						this.orazx = reader.mfyfg();
						this.eeamw = reader.mfyfg();
						// The two pixel dimensions of window-change are read and discarded.
						reader.mfyfg();
						reader.mfyfg();
						break;
					case "exit-status":
						// Read as unsigned into avedi, while the outgoing value set by apcxw is
						// held in mvlmk.
						this.avedi = reader.vsszk();
						break;
					case "exit-signal":
						this.bopsy = reader.talqb();
						this.xgpwx = reader.bhipu();
						this.zcbdc = reader.talqb();
						break;
				}
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		private qmnuw(string requestType, bool wantReply)
			: base(ajuko.cpfzm)
		{
			this.vhrtq = requestType;
			this.vsmoj = wantReply;
		}

		public static qmnuw nmyau(string subsystem)
		{
			qmnuw result;
			(result = new qmnuw("subsystem", true)).mxodl = subsystem;
			return result;
		}

		/// <summary>
		/// Window-change and break requests are sent without asking for a reply.
		/// </summary>
		public static qmnuw mkkqp(int columns, int rows)
		{
			qmnuw result;
			(result = new qmnuw("window-change", false)).orazx = columns;
			result.eeamw = rows;
			return result;
		}

		public static qmnuw zdpou(string terminal, int columns, int rows, string terminalModes)
		{
			qmnuw result;
			(result = new qmnuw("pty-req", true)).mxodl = terminal;
			result.orazx = columns;
			result.eeamw = rows;
			result.piokp = terminalModes;
			result.vsmoj = true;
			return result;
		}

		public static qmnuw ozdmx()
		{
			return new qmnuw("shell", true);
		}

		public static qmnuw rmspe(string command, System.Text.Encoding encoding)
		{
			// Only exec carries an encoding; with a null encoding, whnjr falls back to writing the
			// command as a string.
			qmnuw result;
			(result = new qmnuw("exec", true)).mxodl = command;
			result.encoding = encoding;
			return result;
		}

		public static qmnuw vrvpz(int breakLength)
		{
			qmnuw result;
			(result = new qmnuw("break", false)).spvhw = breakLength;
			return result;
		}

		public static qmnuw apcxw(int exitCode)
		{
			qmnuw result;
			(result = new qmnuw("exit-status", false)).mvlmk = exitCode;
			return result;
		}
	}
}
