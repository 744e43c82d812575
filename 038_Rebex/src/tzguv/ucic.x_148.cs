/*
 * Writes log text to the console, skipping messages below the level jadfm or at level tyoej. Each
 * logging call stores its level in currentLevel under a per-instance lock for the length of the
 * base call, and fohcn reads it to pick a text color. Console output from every instance shares
 * one static lock.
 */
using System;

namespace tzguv
{
	public class wfjlo : hniya
	{
		private static object consoleLock = new object();
		private object syncRoot;

		private jlkih currentLevel;

		private bool useColors;

		public wfjlo()
			: this(jlkih.ropxh)
		{
		}

		public wfjlo(jlkih p0)
		{
			jadfm = p0;
			syncRoot = new object();
			// Colors stay on unless a NOCOLOR environment variable is set, whatever its value.
			pxydn = Environment.GetEnvironmentVariable("NOCOLOR") == null;
		}

		public bool pxydn
		{
			get
			{
				return useColors;
			}
			set
			{
				useColors = value;
			}
		}

		public override void awlxc(jlkih p0, Type p1, int p2, string p3, string p4)
		{
			if (p0 < jadfm || p0 == jlkih.tyoej)
			{
				return;
			}
			lock (syncRoot)
			{
				currentLevel = p0;
				try
				{
					base.awlxc(p0, p1, p2, p3, p4);
				}
				finally
				{
					// Resetting to ropxh makes any write outside a logging call use White.
					currentLevel = jlkih.ropxh;
				}
			}
		}

		public override void gjhsq(jlkih p0, Type p1, int p2, string p3, string p4, byte[] p5, int p6, int p7)
		{
			if (p0 < jadfm || p0 == jlkih.tyoej)
			{
				return;
			}
			lock (syncRoot)
			{
				currentLevel = p0;
				try
				{
					base.gjhsq(p0, p1, p2, p3, p4, p5, p6, p7);
				}
				finally
				{
					currentLevel = jlkih.ropxh;
				}
			}
		}

		protected override void fohcn(string p0)
		{
			lock (consoleLock)
			{
				// On the mobile profile, text is written without touching console colors.
				if (ucicw.gquab)
				{
					Console.Write(p0);
					return;
				}
				// The flag is read once, so the finally block restores the color only when this
				// call changed it.
				bool pxydn = this.pxydn;
				var foregroundColor = Console.ForegroundColor;
				try
				{
					if (pxydn)
					{
						ConsoleColor color;
						switch (currentLevel)
						{
						case jlkih.rcfvc:
							color = ConsoleColor.Red;
							break;
						default:
							color = ConsoleColor.Gray;
							break;
						case jlkih.ropxh:
							color = ConsoleColor.White;
							break;
						case jlkih.pnykx:
							color = ConsoleColor.Gray;
							break;
						case jlkih.mvwuu:
							color = ConsoleColor.DarkGreen;
							break;
						}
						Console.ForegroundColor = color;
					}
					Console.Write(p0);
				}
				finally
				{
					if (pxydn)
					{
						Console.ForegroundColor = foregroundColor;
					}
				}
			}
		}
	}
}
