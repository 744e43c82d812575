using System;
using System.Linq;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Net.Servers.Ftp;

namespace xaaom
{
	static class ItemExtensions
	{
		/// <summary>
		/// Renders this item.
		/// </summary>
		/// <param name="includeFilename">Value indicating whether to include filename.</param>
		/// <param name="string0">Work area.</param>
		/// <returns>Rendered string.</returns>
		public static string RenderName(this omftc that, bool includeFilename, StringBuilder string0)
		{
			// The work area is cleared and reused, so the returned string must be taken before the
			// next call.
			string0.Length = 0;
			if (includeFilename)
				string0.Append(' ');
			zlphc.nywgh(string0, that.jgykk, false);
			return string0.ToString();
		}

		/// <summary>
		/// Renders this item.
		/// </summary>
		/// <param name="timestamp">Timestamp.</param>
		/// <param name="type">Type.</param>
		/// <param name="includeFilename">Value indicating whether to include filename.</param>
		/// <param name="string0">Work area.</param>
		/// <returns>Rendered string.</returns>
		public static string RenderListLine(this omftc that, DateTime timestamp, xdrhy type, bool includeFilename, StringBuilder string0)
		{
			string0.Length = 0;
			if (includeFilename)
				string0.Append(' ');
			zlphc.crdoq(string0, that, timestamp, false, type, 1);
			return string0.ToString();
		}

		/// <summary>
		/// Renders this item.
		/// </summary>
		/// <param name="facts">Facts to render.</param>
		/// <param name="includeFilename">Value indicating whether to include filename.</param>
		/// <param name="string0">Work area.</param>
		/// <returns>Rendered string.</returns>
		public static string RenderFacts(this omftc that, fcpfi facts, bool includeFilename, StringBuilder string0)
		{
			string0.Length = 0;

			if (includeFilename) 
				string0.Append(' ');

			AppendFacts(that, facts, string0);

			return string0.ToString();
		}

		/// <summary>
		/// Renders this item.
		/// </summary>
		/// <param name="facts">Facts to render.</param>
		public static string RenderFactsLine(this omftc that, fcpfi facts)
		{
			var sbWork = new StringBuilder(" ");
			AppendFacts(that, facts, sbWork);
			return sbWork.ToString();
		}

		private static void AppendFacts(omftc that, fcpfi facts, StringBuilder sb)
		{
			foreach (var fact in FtpFactExtensions.OrderedFacts)
			{
				if (!FtpFactExtensions.HasFact(facts, fact))
					continue;

				string factName = FtpFactExtensions.GetFactName(fact);

				switch (fact)
				{
					// A combined value never equals a single entry of OrderedFacts, so this case
					// is never reached.
					case fcpfi.jcvtn | fcpfi.uybgo:
						break;

					case fcpfi.jcvtn:
						switch (that.peuxm)
						{
							case ItemType.File:
								sb.Append("Type=file;");
								break;
							case ItemType.Directory:
								sb.Append("Type=dir;");
								break;
							default:
								// Anything that is neither a file nor a directory is reported as a
								// block device.
								sb.Append("Type=OS.unix=blk;");
								break;
						}
						break;

					case fcpfi.uybgo:
						// these are "time values" as specified in RFC, always UTC
						hwljl.flecl(sb, "{0}={1:yyyyMMddHHmmss};", factName, that.uhgax.ToUniversalTime());
						break;

					case fcpfi.zhlht:
						// these are "time values" as specified in RFC, always UTC
						hwljl.flecl(sb, "{0}={1:yyyyMMddHHmmss};", factName, that.ofcbl.ToUniversalTime());
						break;

					case fcpfi.dctnk:
						// Directories get no Size fact, and continue also skips that fact's name.
						if (that.peuxm == ItemType.Directory)
							continue;

						hwljl.flecl(sb, "{0}={1};", factName, that.edeue);
						break;

					case fcpfi.jfsdy:
						// Attributes are written as 8 hex digits, e.g. 0x00000020.
						hwljl.flecl(sb, "{0}=0x{1:X8};", factName, (int)that.lhxyv);
						break;
				}
			}

			// The space separates the facts from the name, as list entry lines require.
			sb.Append(' ');

			// fast path
			if (zlphc.kfbce(that.jgykk))
			{
				sb.Append(that.jgykk);
			}
			else
			{
				zlphc.nywgh(sb, that.jgykk, false);
			}
		}
	}
}
