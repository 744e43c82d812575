using System;
using System.IO;

namespace gxmkg
{
	/// <summary>
	/// Base for archive entries; the file-system-only size is unsupported, and the time getters map
	/// to the entry's own properties.
	/// </summary>
	public abstract class blszz : svlgq
	{
		protected blszz()
		{
		}

		public abstract bool iwmmh { get; }

		public abstract bool kcrad { get; }

		public abstract bool rrjla { get; }

		public abstract qasur smtah { get; }

		public abstract abgfh xyzzk { get; }

		public abstract bool fmzzi { get; }

		internal abstract string ywuyd { get; }

		public abstract DateTime? frvhv { get; set; }

		public abstract DateTime? wiioo { get; set; }

		public abstract DateTime? kckts { get; set; }

		public abstract long mlznu { get; }

		public abstract tbeoz ccrvl { get; }

		public abstract long vlfjh { get; }

		public abstract bool grkwh { get; }

		public abstract string pjlri { get; set; }

		public abstract bleqz scdad(Stream stream);

		public abstract byte[] lotju();

		public abstract bleqz nyaxu(string path);

		public abstract bleqz ezbfm(string path, vyoqn mode, ndyan option);

		public abstract bleqz zcvua(vyoqn mode, ndvol option);

		public abstract void tngut(string path);

		public abstract Stream xndfg(string value);

		public override bool nysjk
		{
			get { return false; }
		}

		public override long zvxpl
		{
			get { throw new NotSupportedException(); }
		}

		protected override DateTime? jskvu()
		{
			return frvhv;
		}

		protected override DateTime? drzlc()
		{
			return wiioo;
		}

		protected override DateTime? chwrh()
		{
			return kckts;
		}

		public override string ToString()
		{
			return fpbue;
		}

		public virtual bleqz sbmsx(string path)
		{
			// Defaults for the derived overloads.
			return ezbfm(path, vyoqn.mhsgt, ndyan.gkksp);
		}

		public virtual bleqz thvlk()
		{
			return zcvua(vyoqn.xgueh, ndvol.gwnan);
		}

		public virtual bleqz ugegw(ndvol option)
		{
			return zcvua(vyoqn.xgueh, option);
		}

		public virtual Stream bisud()
		{
			return xndfg(null);
		}
	}
}
