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
					return vyoqn.mhsgt;
				case sozev.tqwaa:
					return vyoqn.xgueh;
				case sozev.zbuzg:
					return vyoqn.mpjnl;
				default:
					// Maps each supported mode to its file mode; anything else is rejected.
					throw zqhss.zgggv("mode", mode, "Invalid enum value.");
			}
		}

		public static void ucpol(wwrdh value, string paramName)
		{
			// A flags value is valid only if it adds no bits outside the combined mask.
			if ((value | wwrdh.wwwxh) != wwrdh.wwwxh)
				throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
			}
		}

		public static void vmmqe(ndvol value, string paramName)
		{
			switch (value)
			{
				case ndvol.hnsyf:
				case ndvol.imvko:
				case ndvol.gwnan:
					return;

				default:
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
			}
		}

		public static void ehmhh(tbeoz value, string paramName)
		{
			switch (value)
			{
				case tbeoz.ivwuc:
				case tbeoz.lstwp:
				case tbeoz.azrrf:
					return;

				default:
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
			}
		}

		public static void pdpqv(qasur value, string paramName)
		{
			switch (value)
			{
				case qasur.gqxpt:
				case qasur.ljbnq:
				case qasur.lgrld:
				case qasur.cvkro:
				case qasur.gmzpi:
				case qasur.hihuz:
					return;

				default:
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
			}
		}

		public static void diqiu(ndyan value, string paramName)
		{
			switch (value)
			{
				case ndyan.gkksp:
				case ndyan.oftao:
				case ndyan.hnfzx:
				case ndyan.jhsbq:
				case ndyan.cqwlw:
				case ndyan.vbowb:
				case ndyan.kdzyr:
					return;
				// This member is defined but explicitly rejected as unsupported.
				case ndyan.umqxw:
					throw new ArgumentException(ovhae.Format("Enum value '{0}' is not supported.", value), paramName);
				default:
					throw zqhss.zgggv(paramName, value, "Invalid enum value.");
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
