/*
 * Adapts one server session to the ezbjy contract. The constructor captures the server, module,
 * host, session and user, and the members then forward to them. Setting properties read the
 * FileServer's Settings. Logging goes through the server's log writer, tagged with the module
 * type, the session id and the module name. Shell commands pass through the server's event and may
 * come back as a komiw to run. When the Server is not a FileServer, the encoding falls back to
 * UTF-8, logging writes nothing, lkmgx returns null and cfdme returns false.
 */
namespace lagni
{
	using Rebex;
	using Rebex.Net.Servers;
	using Rebex.Net.Servers.Core;
	using Rebex.Net.Servers.Ftp;
	using System;
	using System.Text;
	using System.Threading;

	internal class ifprc : ezbjy
	{
		private readonly string vouxz;

		private readonly string wpdhz;

		/// <summary>
		/// Null when the Server given is not a FileServer; lkmgx, cfdme and oxnsx test for that.
		/// </summary>
		private readonly FileServer tqhem;

		private readonly ServerModule xcuwn;

		private readonly ServerModuleHost cpfjc;

		private readonly ServerSession iilla;

		private readonly FileServerUser tauqs;

		private readonly Encoding idltj;

		private readonly int qidoh;

		/// <summary>
		/// Stays null without a FileServer and is otherwise whatever LogWriter returns; a null here
		/// turns every logging member off.
		/// </summary>
		private readonly ILogWriter yafyj;

		/// <summary>
		/// Static counter shared by all instances and advanced only through jgdfr.
		/// </summary>
		private static int hwajp;

		public int ettmj
		{
			get
			{
				return this.qidoh;
			}
		}

		public ifprc(Server p0, ServerModule p1, ServerModuleHost p2, ServerSession p3, ServerUser p4)
		{
			// The id is taken first, and Interlocked makes concurrent constructions get distinct
			// values.
			this.qidoh = ifprc.jgdfr();
			// The as cast yields null for any Server that is not a FileServer, and later code
			// treats that null as having no file server.
			this.tqhem = p0 as FileServer;
			this.xcuwn = p1;
			this.cpfjc = p2;
			this.iilla = p3;
			this.tauqs = FileServerUser.ukrfw(p4);
			this.vouxz = p4.Name;
			this.wpdhz = p4.Group;
			if (this.tqhem != null)
			{
				this.idltj = this.tqhem.vlivf(p1);
				this.yafyj = this.tqhem.LogWriter;
				return;
			}
			// Without a FileServer yafyj is never assigned, so it stays null.
			this.idltj = Encoding.UTF8;
		}

		public static int jgdfr()
		{
			// Interlocked.Increment returns the new value, so the first instance gets 1, and after
			// int.MaxValue the counter wraps to int.MinValue.
			return Interlocked.Increment(ref ifprc.hwajp);
		}

		T ezbjy.oxnsx<T>(axcci p0, T p1)
		{
			T result = p1;
			// Only string lookups are served. For any other T, or with no FileServer, or when
			// vwifk returns null, the caller's default p1 comes back. For example, oxnsx(key, "x")
			// yields the server's text for key, or "x" if there is none.
			if (this.tqhem != null && typeof(T) == typeof(string))
			{
				string text = this.tqhem.vwifk(p0);
				if (text != null)
				{
					// The cast goes through object because a string cannot be cast directly to a
					// type parameter.
					result = (T)(object)text;
				}
			}
			return result;
		}

		kdtwp ezbjy.lkmgx()
		{
			if (this.tqhem == null)
			{
				return null;
			}
			// This adapter is passed along, so the built object can reach the session services.
			return this.tauqs.cqsvp(this.tqhem, this.iilla, this);
		}

		string ezbjy.oftko()
		{
			return this.tauqs.vmcqs();
		}

		string ezbjy.bfvwm
		{
			get
			{
				return this.vouxz;
			}
		}

		string ezbjy.vrbqj
		{
			get
			{
				return this.wpdhz;
			}
		}

		object ezbjy.iosrm
		{
			get
			{
				return this.tauqs.hcbeh();
			}
		}

		int ezbjy.grgnk
		{
			get
			{
				// grgnk through icvou map one to one onto FileServer Settings members.
				return this.tqhem.Settings.SftpMaxVersion;
			}
		}

		int ezbjy.zzmel
		{
			get
			{
				return this.tqhem.Settings.SftpMaxSendQueueLength;
			}
		}

		int ezbjy.ohpkv
		{
			get
			{
				return this.tqhem.Settings.tktqr;
			}
		}

		bool ezbjy.icgso
		{
			get
			{
				return this.tqhem.Settings.AcceptWindowsPaths;
			}
		}

		int ezbjy.oxwiy
		{
			get
			{
				return this.tqhem.Settings.nuvzp;
			}
		}

		int ezbjy.lwigb
		{
			get
			{
				return this.tqhem.Settings.zuyzm;
			}
		}

		int ezbjy.zfwse
		{
			get
			{
				return this.tqhem.Settings.vnnmj;
			}
		}

		LogLevel ezbjy.icvou
		{
			get
			{
				return this.tqhem.Settings.wjllo;
			}
		}

		bool ezbjy.cfdme(hbqvb p0, ixuxg p1, string p2, wsqhv p3, out int p4, out lkhad p5)
		{
			// The outputs are set first, so every false return leaves exit code 0 and no lkhad.
			p4 = 0;
			p5 = null;
			if (this.tqhem == null)
			{
				return false;
			}
			ServerUser serverUser = this.tauqs.hcbeh();
			ShellCommandEventArgs shellCommandEventArgs = new ShellCommandEventArgs(serverUser, p2, p3, this.iilla, p1, p0.zufvh);
			// When wyqvr returns false, the method stops with those defaults.
			if (!this.tqhem.wyqvr(this.iilla, shellCommandEventArgs))
			{
				return false;
			}
			// The exit code is taken from the event args whichever branch follows.
			p4 = shellCommandEventArgs.ExitCode;
			// A non-null Action is wrapped in a komiw together with the user, p0, the command text
			// and the args' current Arguments, and the result is true. Otherwise the result is the
			// args' ylbkr flag.
			if (shellCommandEventArgs.Action != null)
			{
				p5 = new komiw(serverUser, p0, p2, shellCommandEventArgs.Arguments, shellCommandEventArgs.Action);
				return true;
			}
			return shellCommandEventArgs.ylbkr;
		}

		Encoding ezbjy.pzwdn()
		{
			return this.idltj;
		}

		void ezbjy.exbck(qcfml p0, Exception p1)
		{
			this.tqhem.cjqti(this.iilla, this.xcuwn.GetType(), p1);
		}

		bool ezbjy.uyigm(LogLevel p0)
		{
			// True only when a writer exists and its Level is numerically at or below p0.
			return this.yafyj != null && this.yafyj.Level <= p0;
		}

		void ezbjy.xryyl(LogLevel p0, string p1)
		{
			// This is the same test as uyigm, repeated inline so that nothing is written when the
			// level is filtered out.
			if (this.yafyj != null && this.yafyj.Level <= p0)
			{
				this.yafyj.Write(p0, this.xcuwn.GetType(), this.iilla.Id, this.xcuwn.Name, p1);
			}
		}

		void ezbjy.mevgn(LogLevel p0, string p1, object p2)
		{
			if (this.yafyj != null && this.yafyj.Level <= p0)
			{
				// adgom formats the message only after the level test passes, so filtered messages
				// cost no formatting.
				this.yafyj.Write(p0, this.xcuwn.GetType(), this.iilla.Id, this.xcuwn.Name, adgom.uaohe(p1, p2));
			}
		}

		void ezbjy.ybpnq(LogLevel p0, string p1, object p2, object p3)
		{
			if (this.yafyj != null && this.yafyj.Level <= p0)
			{
				this.yafyj.Write(p0, this.xcuwn.GetType(), this.iilla.Id, this.xcuwn.Name, adgom.gzyuo(p1, p2, p3));
			}
		}

		void ezbjy.lflaf(LogLevel p0, string p1, object p2, object p3, object p4)
		{
			if (this.yafyj != null && this.yafyj.Level <= p0)
			{
				this.yafyj.Write(p0, this.xcuwn.GetType(), this.iilla.Id, this.xcuwn.Name, adgom.bdktt(p1, p2, p3, p4));
			}
		}

		void ezbjy.igwwz(LogLevel p0, string p1, params object[] p2)
		{
			if (this.yafyj != null && this.yafyj.Level <= p0)
			{
				this.yafyj.Write(p0, this.xcuwn.GetType(), this.iilla.Id, this.xcuwn.Name, adgom.wvncn(p1, p2));
			}
		}
	}
}
