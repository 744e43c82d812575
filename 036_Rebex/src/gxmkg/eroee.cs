using abgfh = Rebex.IO.Compression.ArchiveItemType;
using qasur = Rebex.IO.Compression.EncryptionAlgorithm;
using tbeoz = Rebex.IO.Compression.CompressionMethod;
using vyoqn = Rebex.IO.TraversalMode;
using ndyan = Rebex.IO.ActionOnExistingFiles;
using ndvol = Rebex.IO.Compression.ArchiveSaveAction;
using ovhae = Rebex.StringUtil;
using System;

using Rebex;

namespace gxmkg
{
	internal static class eroee
	{
		public static vyoqn uxacp(sozev mode)
		{
			switch (mode)
			{
				case sozev.yilds:
					return vyoqn.Recursive;
				case sozev.tqwaa:
					return vyoqn.NonRecursive;
				case sozev.zbuzg:
					return vyoqn.MatchFilesDeep;
				default:
					// Maps each supported mode to its file mode; anything else is rejected.
					throw przdo.khwxb.sirmd("mode", mode, "Invalid enum value.");
			}
		}

		public static void ucpol(wwrdh value, string paramName)
		{
			// A flags value is valid only if it adds no bits outside the combined mask.
			if ((value | wwrdh.wwwxh) != wwrdh.wwwxh)
				throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
		}

		public static void zaafp(sozev value, string paramName)
		{
			switch (value)
			{
				case sozev.yilds:
				case sozev.tqwaa:
				// This value is accepted so that loading can use it.
				case sozev.zbuzg: // technically not valid, but works well on load
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void vmmqe(ndvol value, string paramName)
		{
			switch (value)
			{
				case ndvol.None:
				case ndvol.Shrink:
				case ndvol.Auto:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void mxmuj(vmxhb value, string paramName)
		{
			switch (value)
			{
				case vmxhb.jxbmj:
				case vmxhb.wikpe:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void ktgcx(muwfs value, string paramName)
		{
			switch (value)
			{
				case muwfs.qxpqf:
				case muwfs.pgosc:
				case muwfs.gxqub:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void hqycg(mqmdg value, string paramName)
		{
			switch (value)
			{
				case mqmdg.yxpau:
				case mqmdg.ighrq:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void gewzu(gssuq value, string paramName)
		{
			switch (value)
			{
				case gssuq.tgnqw:
				case gssuq.eahqi:
				case gssuq.vslxe:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void qlcrk(xkfha value, string paramName)
		{
			switch (value)
			{
				case xkfha.zdwfg:
				case xkfha.oqplb:
				case xkfha.zjhzt:
				case xkfha.noqon:
				case xkfha.faegy:
				case xkfha.zinll:
				case xkfha.oyjxh:
				case xkfha.klzsm:
				case xkfha.bkelf:
				case xkfha.dxkme:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void qiwru(vcsup value, string paramName)
		{
			switch (value)
			{
				case vcsup.sclzj:
				case vcsup.chwra:
				case vcsup.aqzbm:
				case vcsup.uiewq:
				case vcsup.sjwyv:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void uksmu(ddnfo value, string paramName)
		{
			switch (value)
			{
				case ddnfo.fmtea:
				case ddnfo.xsnfv:
				case ddnfo.jiiim:
				case ddnfo.pgtkn:
				case ddnfo.zopic:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void nwkep(zwqkt value, string paramName)
		{
			switch (value)
			{
				case zwqkt.whixz:
				case zwqkt.egabx:
				case zwqkt.zefrt:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void ehmhh(tbeoz value, string paramName)
		{
			switch (value)
			{
				case tbeoz.NoCompression:
				case tbeoz.Deflate:
				case tbeoz.EnhancedDeflate:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void pdpqv(qasur value, string paramName)
		{
			switch (value)
			{
				case qasur.None:
				case qasur.Unknown:
				case qasur.Aes128:
				case qasur.Aes192:
				case qasur.Aes256:
				case qasur.Zip20:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void fuxrm(kjixx value, string paramName)
		{
			switch (value)
			{
				case kjixx.jrwbz:
				case kjixx.nwixc:
				case kjixx.hdiyd:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void mqmus(heglp value, string paramName)
		{
			switch (value)
			{
				case heglp.utgkh:
				case heglp.vtein:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void ivjzm(radgp value, string paramName)
		{
			switch (value)
			{
				case radgp.pkylv:
				case radgp.ovxui:
				case radgp.pcxnl:
				case radgp.smaum:
				case radgp.yuyvs:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void diqiu(ndyan value, string paramName)
		{
			switch (value)
			{
				case ndyan.ThrowException:
				case ndyan.SkipAll:
				case ndyan.OverwriteAll:
				case ndyan.OverwriteOlder:
				case ndyan.OverwriteDifferentSize:
				case ndyan.Rename:
				case ndyan.OverwriteDifferentChecksum:
					return;
				// This member is defined but explicitly rejected as unsupported.
				case ndyan.ResumeIfPossible:
					throw new ArgumentException(ovhae.Format("Enum value '{0}' is not supported.", value), paramName);
				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// True when the entry type's bit is set in the mode flags; the enum values must line up
		/// bitwise.
		/// </summary>
		public static bool xixuq(wwrdh sourceMode, abgfh entryType)
		{
			return (sourceMode & (wwrdh)entryType) != 0;
		}
	}
}
