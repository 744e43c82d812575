using sozev = Rebex.IO.Compression.ArchiveTraversalMode;
using wwrdh = Rebex.IO.Compression.ArchiveItemTypes;
using vmxhb = Rebex.IO.Compression.ArchiveSaveMode;
using muwfs = Rebex.IO.Compression.ArchiveLinkMode;
using mqmdg = Rebex.IO.Compression.ArchiveUnsupportedFeatureExtractMode;
using gssuq = Rebex.IO.Compression.Zip64Mode;
using xkfha = Rebex.IO.Compression.ArchiveProblemActions;
using vcsup = Rebex.IO.Compression.ArchiveActionOnExistingFile;
using ddnfo = Rebex.IO.Compression.ArchiveOpenMode;
using zwqkt = Rebex.IO.Compression.ArchiveAccessMode;
using kjixx = Rebex.IO.Compression.ArchivePasswordActions;
using heglp = Rebex.IO.Compression.ArchiveStreamCloseMode;
using radgp = Rebex.IO.ItemDateTimes;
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
				case sozev.Recursive:
					return vyoqn.Recursive;
				case sozev.NonRecursive:
					return vyoqn.NonRecursive;
				case sozev.DeepMatch:
					return vyoqn.MatchFilesDeep;
				default:
					// Maps each supported mode to its file mode; anything else is rejected.
					throw przdo.khwxb.sirmd("mode", mode, "Invalid enum value.");
			}
		}

		public static void ucpol(wwrdh value, string paramName)
		{
			// A flags value is valid only if it adds no bits outside the combined mask.
			if ((value | wwrdh.All) != wwrdh.All)
				throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
		}

		public static void zaafp(sozev value, string paramName)
		{
			switch (value)
			{
				case sozev.Recursive:
				case sozev.NonRecursive:
				// This value is accepted so that loading can use it.
				case sozev.DeepMatch: // technically not valid, but works well on load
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
				case vmxhb.Immediate:
				case vmxhb.Delayed:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void ktgcx(muwfs value, string paramName)
		{
			switch (value)
			{
				case muwfs.FollowLinks:
				case muwfs.SkipLinks:
				case muwfs.ThrowExceptionOnLinks:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void hqycg(mqmdg value, string paramName)
		{
			switch (value)
			{
				case mqmdg.ThrowException:
				case mqmdg.SkipAll:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void gewzu(gssuq value, string paramName)
		{
			switch (value)
			{
				case gssuq.Auto:
				case gssuq.Never:
				case gssuq.Always:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void qlcrk(xkfha value, string paramName)
		{
			switch (value)
			{
				case xkfha.Skip:
				case xkfha.Overwrite:
				case xkfha.OverwriteIfOlder:
				case xkfha.OverwriteIfDifferentSize:
				case xkfha.Rename:
				case xkfha.Retry:
				case xkfha.FollowLink:
				case xkfha.Cancel:
				case xkfha.OverwriteIfDifferentChecksum:
				case xkfha.ThrowException:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void qiwru(vcsup value, string paramName)
		{
			switch (value)
			{
				case vcsup.ThrowException:
				case vcsup.SkipAll:
				case vcsup.OverwriteAll:
				case vcsup.OverwriteOlder:
				case vcsup.OverwriteDifferentSize:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void uksmu(ddnfo value, string paramName)
		{
			switch (value)
			{
				case ddnfo.OpenOrCreate:
				case ddnfo.CreateNew:
				case ddnfo.Create:
				case ddnfo.Open:
				case ddnfo.Truncate:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void nwkep(zwqkt value, string paramName)
		{
			switch (value)
			{
				case zwqkt.Auto:
				case zwqkt.Read:
				case zwqkt.ReadWrite:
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
				case kjixx.UsePassword:
				case kjixx.SkipFile:
				case kjixx.Cancel:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void mqmus(heglp value, string paramName)
		{
			switch (value)
			{
				case heglp.Close:
				case heglp.LeaveOpen:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void ivjzm(radgp value, string paramName)
		{
			switch (value)
			{
				case radgp.None:
				case radgp.LastWriteTime:
				case radgp.CreationTime:
				case radgp.LastAccessTime:
				case radgp.LastWriteTime | radgp.CreationTime:
				case radgp.LastWriteTime | radgp.LastAccessTime:
				case radgp.CreationTime | radgp.LastAccessTime:
				case radgp.All:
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

		// vpmhv and qyldp: written from their caller (bovsh.qqxew's setters), as the checks above.
		public static void vpmhv(bovsh.acjsf value, string paramName)
		{
			switch (value)
			{
				case bovsh.acjsf.qawpv:
				case bovsh.acjsf.nqbkx:
					return;

				default:
					throw przdo.khwxb.sirmd(paramName, value, "Invalid enum value.");
			}
		}

		public static void qyldp(bovsh.npdqo value, string paramName)
		{
			switch (value)
			{
				case bovsh.npdqo.tytbq:
				case bovsh.npdqo.xwpjn:
				case bovsh.npdqo.ricul:
					return;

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
