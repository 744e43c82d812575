/*
 * Part of an abstract node-handling class, made of protected virtual members that subclasses can
 * override. The first few helpers pass node operations on to other members of the class. The rest
 * each raise one event with this instance as sender, and do nothing when no handler is attached.
 * Two of the raisers carry a node, parameters and content. After their handlers run, they also
 * pass the node to that content through the shared ipvpd helper.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Rebex;
using Rebex.Diagnostics.CodeAnalysis;
using Rebex.IO.FileSystem;
using Rebex.Net;
using zieks;
using umcpx;

namespace draralor
{
	abstract partial class ibhsd:
		mhcfz,
		vnyuc,
		frrxi,
		djtzj,
	IDisposable,
		tlcfs,
		rarru,
		rozqo,
		IEquatable<ibhsd>
	{
		/// <summary>
		/// Calls jfksa once for each item that node.ceqlv.mrfpq yields for this node, pairing every
		/// item with the same targetNode. It returns the source node, not targetNode. If the
		/// enumeration yields nothing, no call is made and node is still returned.
		/// </summary>
		protected virtual mjaeq mudxt(mjaeq node, mjaeq targetNode)
		{
	        foreach (var item in node.ceqlv.mrfpq<mjaeq>(node, (NodeType)(-1)))
	        {
	            jfksa(item, targetNode);
	        }

	        return node;
		}


		/// <summary>
		/// Builds a new rppwj and makes one bgzpm call keyed by qhhkf. The value is null unless
		/// node.lshrr is true. In that case it is the evhri of the node viewed as xupth. The bgzpm
		/// call is made even when the value is null.
		/// </summary>
		protected virtual rppwj myscd(mjaeq node)
		{
	        var dict = new rppwj();

	        mjaeq filePath = null;
	        if (node.lshrr)
	        {
				filePath = (node as xupth).evhri;
	        }

	        dict.bgzpm(qhhkf, filePath);

	        return dict;
		}

		/// <summary>
		/// Overridable hook whose result comes straight from jnfqh, with both arguments passed
		/// through in the order received.
		/// </summary>
		protected virtual mjaeq mdgmz(mjaeq node, mjaeq parentNode)
		{
			return jnfqh(node, parentNode);
		}


		/// <summary>
		/// psdsu, enbkj and cyaig all forward to ipmel, passing their two arguments positionally as
		/// received. Only the parameter names differ, and overriding one leaves the other two
		/// unchanged.
		/// </summary>
		protected virtual mjaeq psdsu(mjaeq node, mjaeq subnode)
		{
			return ipmel(node, subnode);
		}


		protected virtual mjaeq enbkj(mjaeq subnode, mjaeq node)
		{
			return ipmel(subnode, node);
		}


		protected virtual mjaeq cyaig(mjaeq subnode, mjaeq parent)
		{
			return ipmel(subnode, parent);
		}


		/// <summary>
		/// Every raiser from here on follows this pattern. If the matching event field is non-null,
		/// it is invoked with this as sender and the given args. Otherwise the call does nothing
		/// and e is not touched.
		/// </summary>
		protected virtual void tqaby(oljsd<object> e)
		{
			if (tfpix != null)
				tfpix(this, e);
		}


		protected virtual void rrcha(knoka<arifr> e)
		{
			if (bccoa != null)
				bccoa(this, e);
		}


		protected virtual void jlhfh(knoka<arifr> e)
		{
			if (ykthj != null)
				ykthj(this, e);
		}


		protected virtual void nomwu(oljsd<IEnumerable<dxtkw>> e)
		{
			if (dnspa != null)
				dnspa(this, e);
		}


		protected virtual void qpqmw(knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>> e)
		{
			if (mtimk != null)
				mtimk(this, e);
		}

		protected virtual void zstor(knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>> e)
		{
			if (ybhvo != null)
				ybhvo(this, e);
		}


		protected virtual void oxjwj(oljsd<dxtkw> e)
		{
			if (hlohr != null)
				hlohr(this, e);
		}


		protected virtual void vdfni(knoka<Tuple<dxtkw, mjaeq>> e)
		{
			if (bcmwd != null)
				bcmwd(this, e);
		}


		protected virtual void xqwsl(knoka<Tuple<dxtkw, mjaeq>> e)
		{
			if (qzlfn != null)
				qzlfn(this, e);
		}


		protected virtual void tgwcw(oljsd<mjaeq> e)
		{
			if (azjyv != null)
				azjyv(this, e);
		}


		protected virtual void oleop(knoka<Tuple<mjaeq, bool>> e)
		{
			if (zwcyz != null)
				zwcyz(this, e);
		}


		protected virtual void eaoey(knoka<Tuple<mjaeq, bool>> e)
		{
			if (auhat != null)
				auhat(this, e);
		}


		protected virtual void yynql(oljsd<mjaeq> e)
		{
			if (nwlqi != null)
				nwlqi(this, e);
		}


		protected virtual void lbkwm(knoka<mjaeq> e)
		{
			if (aawmj != null)
				aawmj(this, e);
		}


		protected virtual void jjyox(knoka<mjaeq> e)
		{
			if (midzk != null)
				midzk(this, e);
		}


		protected virtual void asyad(oljsd<Tuple<string, mjaeq>> e)
		{
			if (yrjzm != null)
				yrjzm(this, e);
		}


		protected virtual void twrsc(knoka<Tuple<string, mjaeq>> e)
		{
			if (hjoor != null)
				hjoor(this, e);
		}


		protected virtual void ctvhe(knoka<Tuple<mjaeq, mjaeq>> e)
		{
			if (ezowc != null)
				ezowc(this, e);
		}


		protected virtual void uoapj(oljsd<mjaeq> e)
		{
			if (wskma != null)
				wskma(this, e);
		}


		protected virtual void zcgga(knoka<Tuple<mjaeq, dxtkw>> e)
		{
			if (dnsqu != null)
				dnsqu(this, e);
		}


		protected virtual void rvzpm(knoka<Tuple<mjaeq, dxtkw>> e)
		{
			if (adpph != null)
				adpph(this, e);
		}


		protected virtual void fmpro(oljsd<Tuple<mjaeq, mjaeq>> e)
		{
			if (qtdoa != null)
				qtdoa(this, e);
		}


		protected virtual void mcnbf(knoka<Tuple<dxtkw, mjaeq, mjaeq>> e)
		{
			if (ilhnl != null)
				ilhnl(this, e);
		}


		protected virtual void bhvni(knoka<Tuple<mjaeq, mjaeq>> e)
		{
			if (dixzd != null)
				dixzd(this, e);
		}


		protected virtual void rfcsr(oljsd<mjaeq> e)
		{
			if (etyhb != null)
				etyhb(this, e);
		}


		protected virtual void vijfy(knoka<mjaeq> e)
		{
			if (kvawt != null)
				kvawt(this, e);
		}


		protected virtual void xlsal(knoka<mjaeq> e)
		{
			if (llxaw != null)
				llxaw(this, e);
		}


		/// <summary>
		/// The oljsd-typed and knoka-typed raisers come in groups over the same payload, here a
		/// node paired with NodeContent. They have no link beyond sharing the pattern.
		/// </summary>
		protected virtual void xxbfx(oljsd<Tuple<mjaeq, NodeContent>> e)
		{
			if (uptmt != null)
				uptmt(this, e);
		}


		protected virtual void peesr(knoka<Tuple<mjaeq, NodeContent>> e)
		{
			if (odfcn != null)
				odfcn(this, e);
		}


		protected virtual void sbzjh(knoka<mjaeq> e)
		{
			if (scfhp != null)
				scfhp(this, e);
		}


		protected virtual void rgtxi(oljsd<Tuple<mjaeq, NodeAttributes>> e)
		{
			if (jrcbh != null)
				jrcbh(this, e);
		}


		protected virtual void lthxr(knoka<Tuple<mjaeq, NodeAttributes>> e)
		{
			if (jkqxt != null)
				jkqxt(this, e);
		}


		protected virtual void wdktr(knoka<mjaeq> e)
		{
			if (fmdpc != null)
				fmdpc(this, e);
		}


		protected virtual void bjnph(oljsd<Tuple<mjaeq, NodeTimeInfo>> e)
		{
			if (czqze != null)
				czqze(this, e);
		}


		protected virtual void egqqt(knoka<Tuple<mjaeq, NodeTimeInfo>> e)
		{
			if (slcvt != null)
				slcvt(this, e);
		}


		protected virtual void nbjaz(knoka<mjaeq> e)
		{
			if (ekreg != null)
				ekreg(this, e);
		}


		protected virtual void uizxg(oljsd<mjaeq> e)
		{
			if (vowpl != null)
				vowpl(this, e);
		}


		protected virtual void qsurz(knoka<Tuple<mjaeq, long>> e)
		{
			if (otwfj != null)
				otwfj(this, e);
		}


		protected virtual void epdoa(knoka<Tuple<mjaeq, long>> e)
		{
			if (zfypb != null)
				zfypb(this, e);
		}


		protected virtual void mtlbq(oljsd<mjaeq> e)
		{
			if (nnntw != null)
				nnntw(this, e);
		}


		protected virtual void inkbc(knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>> e)
		{
			if (uwujf != null)
				uwujf(this, e);
		}


		protected virtual void lqceu(knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>> e)
		{
			if (xsgao != null)
				xsgao(this, e);
		}


		protected virtual void kjhyw(oljsd<Tuple<mjaeq, NodeContentParameters>> e)
		{
			if (aviza != null)
				aviza(this, e);
		}


		/// <summary>
		/// Unlike the simpler raisers, this one also calls ipvpd after the handlers return. ipvpd
		/// reads e.Value at that point, so it sees whatever the handlers left there. When no
		/// handler is attached, neither step runs and the content is not given the node.
		/// </summary>
		protected virtual void odmma(knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>> e)
		{
			if (iomxe != null)
			{
				iomxe(this, e);
				ipvpd(e);
			}
		}


		/// <summary>
		/// Hands the node in Item1 to the content in Item3 through kpkji. A null content is
		/// skipped, so the args may carry no content without failing here.
		/// </summary>
		private static void ipvpd(knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>> e)
		{
			var content = e.Value.Item3;
			if (content != null)
				content.kpkji(e.Value.Item1);
		}


		/// <summary>
		/// Same two steps as odmma but for the tefwl event. ipvpd runs only when a tefwl handler
		/// exists.
		/// </summary>
		protected virtual void pcbqg(knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>> e)
		{
			if (tefwl != null)
			{
				tefwl(this, e);
				ipvpd(e);
			}
		}


		/// <summary>
		/// Raises bxwpp with the node-and-attributes pair. It does nothing without subscribers.
		/// </summary>
		protected virtual void tqhjq(knoka<Tuple<mjaeq, NodeAttributes>> e)
		{
			if (bxwpp != null)
				bxwpp(this, e);
		}
	}
}
