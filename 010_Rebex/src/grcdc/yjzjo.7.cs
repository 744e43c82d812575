/*
 * Converts between items and their path values, copies items and their content, and raises the
 * class's events. knlvj builds a path by walking an item's parent chain. ahytk does the reverse:
 * it splits a path and resolves one segment at a time from the tbkfn() directory. When wuxul says
 * an item is not handled here, the copy methods fall back to the object returned by hylcw. The
 * copy methods dispatch through the emiya and dbhsx tables by the item's jeanm, and the results
 * are passed to zbwcj through lazily cached xjgcv values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace grcdc;

internal abstract partial class yjzjo
{
	protected virtual figwy knlvj(xtecu item)
	{
		// Items that fail wuxul are given to hylcw's object to build their path.
		if (!wuxul(item))
		{
			return hylcw(item).ewynh(item);
		}

		Stack<string> stack = new Stack<string>();
		xtecu current = item;
		if (!msslu)
		{
			return aqfxb;
		}

		// Climbs from the item through ejvae while jcoio accepts it against the root, collecting
		// each ppwcu. The loop stops either at a rejected ancestor or after running past the top,
		// which leaves current null.
		for (jwudm root = tbkfn(); current != null && jcoio(current, root); current = current.ejvae)
		{
			stack.Push(current.ppwcu);
		}

		// Stack.ToArray returns the last push first, so bilqk leads the array. For item c in
		// directory b in directory a, the pushes are c, b, a, bilqk and the array is [bilqk, a, b,
		// c].
		stack.Push(bilqk);

		string text = tpxuw.esxnx(stack.ToArray());
		// A null current means the walk left the chain entirely, so the joined text is passed
		// through tztck.ruryv and its second element is returned.
		if (current == null)
		{
			return tztck.ruryv((figwy)text).Item2;
		}

		return (figwy)text;
	}

	protected virtual xtecu ahytk(figwy path)
	{
		if (path.Equals(aqfxb))
		{
			return tbkfn();
		}

		// The bjobc lookup is used only while rhmlo.yfdyf is false. A miss falls through to a full
		// walk.
		if (!rhmlo.yfdyf)
		{
			xtecu cached = bjobc.lixwg(path);
			if (cached != null)
			{
				return cached;
			}
		}

		List<xtecu> list = new List<xtecu>();
		jwudm parent = tbkfn();
		bool skippedRoot = false;
		string[] segments = tpxuw.gzwob(path.sdrqv);
		// The first segment is skipped because parent already starts at tbkfn(). For segments [r,
		// a, b] with nokvn c, the walk resolves a and then b as directories, and then resolves c,
		// so the list becomes [a, b, c].
		for (int i = 0; i < segments.Length; i = checked(i + 1))
		{
			if (!skippedRoot)
			{
				skippedRoot = true;
				continue;
			}

			// A segment that resolves to null, or to something that is not a jwudm, ends the
			// lookup with null.
			parent = mfamz(segments[i], parent) as jwudm;
			if (parent == null)
			{
				return null;
			}

			list.Add(parent);
		}

		string name = path.nokvn;
		xtecu resolved = mfamz(name, parent);
		if (resolved == null)
		{
			return null;
		}

		list.Add(resolved);
		// The whole resolved chain is handed to bipeg, not just the final item.
		bipeg(list);
		return resolved;
	}

	protected void bipeg(IEnumerable<xtecu> items)
	{
		if (items != null)
		{
			// Only the yycgl items are passed on. The xjgcv value is filled from ulwvn on first
			// use and reused after that.
			zbwcj.zsorp(items.OfType<yycgl>(), xjgcv.xpxgc ?? (xjgcv.xpxgc = ulwvn.nrozk));
		}
	}

	protected IEnumerable<xtecu> mhshx(IEnumerable<xtecu> items)
	{
		if (items != null)
		{
			// Unlike bipeg, a null input here returns null instead of doing nothing.
			return zbwcj.yhmck(items, xjgcv.eywsq ?? (xjgcv.eywsq = ulwvn.xibsg));
		}

		return null;
	}

	protected virtual xtecu ecxwc(xtecu source, xtecu target)
	{
		// The while loop runs at most once. A null from the emiya handler breaks out to the hylcw
		// fallback.
		while (wuxul(source))
		{
			xtecu copied = emiya[target.jeanm](source, target);
			if (copied == null)
			{
				break;
			}

			// The set uses njnhb<xtecu>.uwikk as its comparer, so if that comparer treats target
			// and copied as equal, aoank gets a single entry.
			HashSet<xtecu> affected = new HashSet<xtecu>(njnhb<xtecu>.uwikk) { target, copied };
			aoank(affected);
			return copied;
		}

		return hylcw(source).xyofy(source, target);
	}

	protected virtual void aoank(IEnumerable<xtecu> items)
	{
		if (items == null)
		{
			throw new ArgumentNullException(k.z(3599));
		}

		zbwcj.zsorp(items.OfType<yycgl>(), xjgcv.nzvnx ?? (xjgcv.nzvnx = ulwvn.mmbrs));
	}

	protected virtual IEnumerable<xtecu> yjvbv(IEnumerable<figwy> paths)
	{
		// ToList runs xtlog on every path right away, once per path, rather than deferring it.
		return paths.Select(xtlog).ToList();
	}

	protected virtual xtecu qujwy(xtecu source, xtecu targetDirectory, ref xtecu result)
	{
		if (wuxul(targetDirectory))
		{
			egrue options = jysec(source);
			// If targetDirectory is not a jwudm, a null parent is passed to dfapz.
			result = dfapz(source.jeanm, source.ppwcu, targetDirectory as jwudm, options);
			ejroj(result);
			// The ref result holds the rknpo output. The return value is whatever the dbhsx
			// handler gives back, so the two may differ.
			result = rknpo(result);
			return dbhsx[source.jeanm](source, result);
		}

		result = hylcw(targetDirectory).tzwuu(source, targetDirectory);
		return result;
	}

	protected virtual xtecu mkpsk(xtecu source, xtecu target)
	{
		// Content is copied only when fhfii accepts the source. Either way the source is returned.
		if (fhfii(source))
		{
			return ppool(source, target);
		}

		return source;
	}

	protected virtual xtecu ppool(xtecu source, xtecu target)
	{
		// The input stream, the target handle and the output stream are each released in nested
		// finally blocks, in the reverse order they were opened, even if CopyTo throws.
		Stream input = source.mltkx.rgdwe(source, itrlf.klmwm).etqrp();
		try
		{
			crhyx handle = target.dwlim(itrlf.nyhvj);
			try
			{
				Stream output = handle.etqrp();
				try
				{
					input.CopyTo(output);
				}
				finally
				{
					if (output != null)
					{
						output.Dispose();
					}
				}
			}
			finally
			{
				if (handle != null)
				{
					((IDisposable)handle).Dispose();
				}
			}
		}
		finally
		{
			if (input != null)
			{
				input.Dispose();
			}
		}

		return source;
	}

	protected virtual xtecu bpdwt(xtecu source, xtecu targetDirectory)
	{
		// Each child is copied into the same targetDirectory. The source itself is returned, not
		// the copies.
		foreach (xtecu child in source.mltkx.ypgba<xtecu>(source, (zxeln)(-1)))
		{
			tzwuu(child, targetDirectory);
		}

		return source;
	}

	protected virtual egrue jysec(xtecu item)
	{
		egrue options = new egrue();
		// The entry's value is dxwdy only when kccut is set. Otherwise the value is null.
		options.irqli(k.z(4440), item.kccut ? (item as jzawt).dxwdy : null);
		return options;
	}

	protected virtual xtecu bqgco(xtecu source, xtecu target)
	{
		return mksvs(source, target);
	}

	protected virtual xtecu jnkzc(xtecu source, xtecu target)
	{
		return vmnft(source, target);
	}

	protected virtual xtecu mapzd(xtecu source, xtecu target)
	{
		return vmnft(source, target);
	}

	protected virtual xtecu vjejn(xtecu source, xtecu target)
	{
		return vmnft(source, target);
	}

	protected virtual void njfoz(mcgws<object> e)
	{
		// Each raiser below invokes its handler only if one is subscribed. With no subscriber,
		// nothing happens.
		this.yyzyn?.Invoke(this, e);
	}

	protected virtual void twiza(wrhvi<jwudm> e)
	{
		this.cfwdn?.Invoke(this, e);
	}

	protected virtual void mtqiz(wrhvi<jwudm> e)
	{
		this.wxifi?.Invoke(this, e);
	}

	protected virtual void vours(mcgws<IEnumerable<figwy>> e)
	{
		this.ujojl?.Invoke(this, e);
	}

	protected virtual void cpcgi(wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>> e)
	{
		this.sxzqp?.Invoke(this, e);
	}

	protected virtual void bacxu(wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>> e)
	{
		this.ocwmb?.Invoke(this, e);
	}

	protected virtual void iccvy(mcgws<figwy> e)
	{
		this.czfey?.Invoke(this, e);
	}

	protected virtual void vtosb(wrhvi<Tuple<figwy, xtecu>> e)
	{
		this.legpj?.Invoke(this, e);
	}

	protected virtual void aghpz(wrhvi<Tuple<figwy, xtecu>> e)
	{
		this.fplkp?.Invoke(this, e);
	}

	protected virtual void cafkq(mcgws<xtecu> e)
	{
		this.aieor?.Invoke(this, e);
	}

	protected virtual void mcpth(wrhvi<Tuple<xtecu, bool>> e)
	{
		this.mepvg?.Invoke(this, e);
	}

	protected virtual void hhqay(wrhvi<Tuple<xtecu, bool>> e)
	{
		this.axtco?.Invoke(this, e);
	}

	protected virtual void gxgfm(mcgws<xtecu> e)
	{
		this.xebxm?.Invoke(this, e);
	}

	protected virtual void fxlat(wrhvi<xtecu> e)
	{
		this.eycgq?.Invoke(this, e);
	}

	protected virtual void weurp(wrhvi<xtecu> e)
	{
		this.tbpej?.Invoke(this, e);
	}

	protected virtual void epdui(mcgws<Tuple<string, xtecu>> e)
	{
		this.gcouh?.Invoke(this, e);
	}

	protected virtual void kbegs(wrhvi<Tuple<string, xtecu>> e)
	{
		this.nfzgl?.Invoke(this, e);
	}

	protected virtual void nsggh(wrhvi<Tuple<xtecu, xtecu>> e)
	{
		this.vibeb?.Invoke(this, e);
	}

	protected virtual void ftolc(mcgws<xtecu> e)
	{
		this.efuwu?.Invoke(this, e);
	}

	protected virtual void ligoe(wrhvi<Tuple<xtecu, figwy>> e)
	{
		this.thsnj?.Invoke(this, e);
	}

	protected virtual void axnuk(wrhvi<Tuple<xtecu, figwy>> e)
	{
		this.ihzac?.Invoke(this, e);
	}

	protected virtual void mnpkp(mcgws<Tuple<xtecu, xtecu>> e)
	{
		this.jebxs?.Invoke(this, e);
	}

	protected virtual void okeqf(wrhvi<Tuple<figwy, xtecu, xtecu>> e)
	{
		this.cnsvc?.Invoke(this, e);
	}

	protected virtual void imoph(wrhvi<Tuple<xtecu, xtecu>> e)
	{
		this.pomke?.Invoke(this, e);
	}

	protected virtual void rlnqy(mcgws<xtecu> e)
	{
		this.irylo?.Invoke(this, e);
	}

	protected virtual void nadps(wrhvi<xtecu> e)
	{
		this.kymnt?.Invoke(this, e);
	}

	protected virtual void ddzrx(wrhvi<xtecu> e)
	{
		this.yoiqf?.Invoke(this, e);
	}

	protected virtual void dmedu(mcgws<Tuple<xtecu, crhyx>> e)
	{
		this.fajfc?.Invoke(this, e);
	}

	protected virtual void aqyjo(wrhvi<Tuple<xtecu, crhyx>> e)
	{
		this.qcmfl?.Invoke(this, e);
	}

	protected virtual void gchjr(wrhvi<xtecu> e)
	{
		this.mnnmy?.Invoke(this, e);
	}

	protected virtual void xiokr(mcgws<Tuple<xtecu, jpzxs>> e)
	{
		this.ystub?.Invoke(this, e);
	}

	protected virtual void rzduf(wrhvi<Tuple<xtecu, jpzxs>> e)
	{
		this.lnxah?.Invoke(this, e);
	}

	protected virtual void ahkup(wrhvi<xtecu> e)
	{
		this.djdaw?.Invoke(this, e);
	}

	protected virtual void dgttg(mcgws<Tuple<xtecu, mcied>> e)
	{
		this.hoeyn?.Invoke(this, e);
	}

	protected virtual void fmqip(wrhvi<Tuple<xtecu, mcied>> e)
	{
		this.kdoon?.Invoke(this, e);
	}

	protected virtual void emttr(wrhvi<xtecu> e)
	{
		this.kpjjg?.Invoke(this, e);
	}

	protected virtual void tejne(mcgws<xtecu> e)
	{
		this.gtvpr?.Invoke(this, e);
	}

	protected virtual void kaxtt(wrhvi<Tuple<xtecu, long>> e)
	{
		this.nfqca?.Invoke(this, e);
	}

	protected virtual void pvrej(wrhvi<Tuple<xtecu, long>> e)
	{
		this.gbilo?.Invoke(this, e);
	}

	protected virtual void vfukb(mcgws<xtecu> e)
	{
		this.efany?.Invoke(this, e);
	}

	protected virtual void jxafr(wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>> e)
	{
		this.zueok?.Invoke(this, e);
	}

	protected virtual void iwrdn(wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>> e)
	{
		this.kmjot?.Invoke(this, e);
	}

	protected virtual void zxlra(mcgws<Tuple<xtecu, itrlf>> e)
	{
		this.yymxo?.Invoke(this, e);
	}

	protected virtual void ylvlx(wrhvi<Tuple<xtecu, itrlf, crhyx>> e)
	{
		// gslcc runs only when a subscriber exists, and it runs after the handlers, so it sees the
		// handle as they left it.
		if (this.hfcaf != null)
		{
			this.hfcaf(this, e);
			gslcc(e);
		}
	}

	private static void gslcc(wrhvi<Tuple<xtecu, itrlf, crhyx>> e)
	{
		// When Item3 holds a handle, zoyqq is called on it with Item1. A null handle is ignored.
		crhyx handle = e.mxldx.Item3;
		if (handle != null)
		{
			xtecu item = e.mxldx.Item1;
			handle.zoyqq(item);
		}
	}

	protected virtual void vmsoz(wrhvi<Tuple<xtecu, itrlf, crhyx>> e)
	{
		if (this.pyyum != null)
		{
			this.pyyum(this, e);
			gslcc(e);
		}
	}

	protected virtual void ogxnp(wrhvi<Tuple<xtecu, jpzxs>> e)
	{
		this.shnvw?.Invoke(this, e);
	}
}
