/*
 * Publishes node storage notifications for content, attributes, info, timestamps, deletion and
 * properties as events with explicit accessors. Each accessor only adds or removes the handler on
 * one private delegate field, and the handler runs when this class invokes that field. A handler
 * added twice runs twice, one removal drops one copy, and removing an unknown handler has no
 * effect.
 */
using System;
using Rebex.IO.FileSystem;

namespace swhhl
{
	internal abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, IDisposable, srpsr, phfgd, qcjop, IEquatable<twsmp>
	{
		//==========
		// content
		//==========
		#region Content events

		public event System.EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>> cfmrj
		{
			// Subscribing raises nothing; it only extends the delegate list held in sceym.
			add { sceym += value; }
			remove { sceym -= value; }
		}

		/// <summary>
		/// Same payload as cfmrj but wrapped in nnlvb instead of zfupr, and kept in vezld, so the
		/// two handler lists never mix.
		/// </summary>
		public event System.EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>> tguun
		{
			add { vezld += value; }
			remove { vezld -= value; }
		}

		/// <summary>
		/// Carries only the ntvjs value, without the NodeContent paired with it in the two events
		/// above.
		/// </summary>
		public event System.EventHandler<nnlvb<ntvjs>> fjyvv
		{
			add { mjckr += value; }
			remove { mjckr -= value; }
		}

		#endregion

		//==========
		// attributes
		//==========
		#region Attributes events

		public event System.EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> qdcea
		{
			// Attributes events repeat the content layout: zfupr and nnlvb over a pair with
			// NodeAttributes, then acmme with ntvjs alone.
			add { ngvqi += value; }
			remove { ngvqi -= value; }
		}

		public event System.EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>>> xovmn
		{
			add { oatid += value; }
			remove { oatid -= value; }
		}

		public event System.EventHandler<nnlvb<ntvjs>> acmme
		{
			add { elrys += value; }
			remove { elrys -= value; }
		}

		#endregion

		//==========
		// info
		//==========
		#region Info events

		public event System.EventHandler<zfupr<nmnsq<ntvjs, string>>> ztica
		{
			add { mvzur += value; }
			remove { mvzur -= value; }
		}

		/// <summary>
		/// The sghhr payload of ntvjs, string and object is shared by four events in rghpq, nevvz,
		/// hcltm and plyja; only whjgp wraps it in zfupr.
		/// </summary>
		public event System.EventHandler<nnlvb<sghhr<ntvjs, string, object>>> zrcdf
		{
			add { rghpq += value; }
			remove { rghpq -= value; }
		}

		public event System.EventHandler<nnlvb<sghhr<ntvjs, string, object>>> wdeps
		{
			add { nevvz += value; }
			remove { nevvz -= value; }
		}

		public event System.EventHandler<zfupr<sghhr<ntvjs, string, object>>> whjgp
		{
			add { hcltm += value; }
			remove { hcltm -= value; }
		}

		public event System.EventHandler<nnlvb<sghhr<ntvjs, string, object>>> oxogi
		{
			add { plyja += value; }
			remove { plyja -= value; }
		}

		public event System.EventHandler<nnlvb<nmnsq<ntvjs, string>>> lccxz
		{
			// Uses the same ntvjs and string pair as ztica, but wrapped in nnlvb.
			add { vdson += value; }
			remove { vdson -= value; }
		}

		#endregion

		//==========
		// times
		//==========
		#region Timestamp events

		public event System.EventHandler<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> xqdyd
		{
			// Timestamp events follow the content layout with NodeTimeInfo as the paired value.
			add { erctc += value; }
			remove { erctc -= value; }
		}

		public event System.EventHandler<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>>> iymmw
		{
			add { ozvki += value; }
			remove { ozvki -= value; }
		}

		public event System.EventHandler<nnlvb<ntvjs>> djwlu
		{
			add { wrttg += value; }
			remove { wrttg -= value; }
		}

		#endregion

		//==========
		// delete
		//==========
		#region Delete events

		public event System.EventHandler<zfupr<ntvjs>> kgpeh
		{
			// Deletion has one event, carrying only ntvjs in zfupr.
			add { wqsob += value; }
			remove { wqsob -= value; }
		}

		#endregion

		//==========
		// properties
		//==========
		#region Properties events

		public event System.EventHandler<nnlvb<nmnsq<ntvjs, long>>> tjfyo
		{
			// tjfyo and gcntn share one payload, a pair of ntvjs and long, yet keep separate lists
			// in mnxek and bwmkn.
			add { mnxek += value; }
			remove { mnxek -= value; }
		}

		public event System.EventHandler<nnlvb<nmnsq<ntvjs, long>>> gcntn
		{
			add { bwmkn += value; }
			remove { bwmkn -= value; }
		}

		public event System.EventHandler<zfupr<ntvjs>> plwul
		{
			add { wgtuu += value; }
			remove { wgtuu -= value; }
		}

		#endregion
	}
}
