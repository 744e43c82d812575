/*
 * Wraps a path held in pdgmt and forwards each operation to static tyxvw helpers, turning the
 * paths they return into ksesq or xbasf objects. The enumerating members project results lazily
 * with Select, the combined forms put the ksesq results before the xbasf results, and the array
 * forms materialize them with ToArray. huemm builds a qrtix from the ytvjg entry, resolving the
 * parent's entry recursively first when needed, and fiykq turns failures into a
 * DirectoryNotFoundException.
 */
namespace zalbenor;

using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
			

public sealed class ksesq : rftna
{
    /// <summary>
    /// The base constructor receives the entry before this null check runs.
    /// </summary>
    internal ksesq( yabdk vfsDirectory) : base( vfsDirectory)
	{
		if (vfsDirectory == null)
			throw new ArgumentNullException("vfsDirectory");
	}

	public ksesq(string path) : base(path)
	{
	}

    public ksesq ltujt => tyxvw.eupdm(pdgmt);

    public ksesq tlwjd => new ksesq(tyxvw.iibkc(pdgmt));

    public void etxvz() => tyxvw.weloe(pdgmt);

	/// <summary>
	/// Joins pdgmt and name with czobe.bewgf and returns what tyxvw.weloe gives for the joined
	/// path, whereas etxvz calls the same helper on pdgmt and discards the result.
	/// </summary>
	public ksesq zgdux(string name)
	{
		return (tyxvw.weloe(czobe.bewgf(pdgmt, name)));
	}

	public void cuuds()
	{
		rlvyg(false);
	}

	public void rlvyg(bool perSubtree)
	{
		tyxvw.euidj(pdgmt, perSubtree);
	}

	/// <summary>
	/// Each ksesq is created only as the sequence is enumerated, and the array forms below force
	/// that with ToArray.
	/// </summary>
	public IEnumerable<ksesq> zxswj()
	{
		return tyxvw.qzqhf(pdgmt).Select(p => new ksesq(p));
	}

	public IEnumerable<ksesq> zchnn(string searchPattern)
	{
        return tyxvw.fckak(pdgmt, searchPattern).Select(p => new ksesq(p));
    }

	public IEnumerable<ksesq> pcioz(string searchPattern, System.IO.SearchOption searchOption)
	{
	    return tyxvw.vajwd(pdgmt, searchPattern, (SearchOption)searchOption).Select(p => new ksesq(p));
    }

	public IEnumerable<xbasf> gdcfn()
	{
        return tyxvw.tcxgn(pdgmt).Select(p => new xbasf(p));
	}

	public IEnumerable<xbasf> tkqbw(string searchPattern)
	{
        return tyxvw.athoq(pdgmt, searchPattern).Select(p => new xbasf(p));
    }

	public IEnumerable<xbasf> sjvix(string searchPattern, System.IO.SearchOption searchOption)
	{
		return tyxvw.narwx(pdgmt, searchPattern, searchOption).Select(p => new xbasf(p));
	}

	/// <summary>
	/// ksesq results come first, then xbasf results, and the two queries run one after the other as
	/// the result is enumerated.
	/// </summary>
	public IEnumerable<rftna> wxatf()
	{
		return zxswj().Cast<rftna>().Concat(gdcfn().Cast<rftna>());
	}

	public IEnumerable<rftna> hieii(string searchPattern)
	{
		return zchnn(searchPattern).Cast<rftna>().Concat(tkqbw(searchPattern).Cast<rftna>());
	}

	public IEnumerable<rftna> kbwoi(string searchPattern, System.IO.SearchOption searchOption)
	{
		return pcioz(searchPattern, searchOption).Cast<rftna>()
            .Concat(sjvix(searchPattern, searchOption).Cast<rftna>());
	}

	public ksesq[] wdfxc()
	{
		return zxswj().ToArray();
	}

	public ksesq[] cyzks(string searchPattern)
	{
		return zchnn(searchPattern).ToArray();
	}

	public ksesq[] cvqzh(string searchPattern, System.IO.SearchOption searchOption)
	{
		return pcioz(searchPattern, searchOption).ToArray();
	}

	public xbasf[] huwxn()
	{
		return gdcfn().ToArray();
	}

	public xbasf[] rtidb(string searchPattern)
	{
		return tkqbw(searchPattern).ToArray();
	}

	public xbasf[] cqpbh(string searchPattern, System.IO.SearchOption searchOption)
	{
		return sjvix(searchPattern, searchOption).ToArray();
	}

	public rftna[] wlqoc()
	{
		return wxatf().ToArray();
	}

	public rftna[] fphek(string searchPattern)
	{
		return hieii(searchPattern).ToArray();
	}

	public rftna[] yninj(string searchPattern, System.IO.SearchOption searchOption)
	{
		return kbwoi(searchPattern, searchOption).ToArray();
	}

    public void ltkvo(string newPath)
    {
        tyxvw.jzczx(pdgmt, newPath);
    }


    internal qrtix huemm()
	{
		// When agies.gtacd is set, only mbeqc runs and the parent is never consulted, and the as
		// cast yields null if mqlye is not a cywyr.
		if (agies.gtacd)
		{
			mbeqc();

			cywyr fileSystemImpl = ytvjg.dswij.mqlye as cywyr;
			return new (ytvjg, fileSystemImpl, null);
		}

		bool driveMustExist = jtfvt;

		// The parent's entry is resolved first, recursing upward through huemm, so that fsParent
		// can be read from it.
		ksesq parent = ltujt;
		if (parent.ytvjg == null)
			parent.huemm();

		yabdk fsParent = parent.ytvjg as yabdk;

		if (driveMustExist)
		{
			mbeqc();
		}
		else
		{
			EnsureVfsEntry(fsParent, parent.ytvjg);
		}

        return new (ytvjg, fsParent.dswij.mqlye as cywyr, null);
    }

	private void EnsureVfsEntry(yabdk parentDirectory, bswza parentFile)
	{
		// Returning early when ytvjg is already set keeps repeated calls from creating a second
		// entry.
		if (ytvjg != null)
			return;

		yabdk entry = ((aczgz)parentDirectory.dswij).jmufy(czfww, parentDirectory, nuadm.nftgh);
		// The as cast leaves ytvjg null if kjlqo returns something other than a yabdk.
		entry = abzuf.kjlqo(entry, parentFile) as yabdk;
		ytvjg = entry;
	}

	internal override Exception fiykq(Exception originalException)
	{
		// Ignores originalException and always throws instead of returning, with pdgmt inserted
		// into the message.
		throw new DirectoryNotFoundException(gwmwj.efmap("Cannot find the directory on the path '{0}'.", pdgmt));
	}

	internal override zwnbw kxvnx()
	{
		// Every instance reports the same fixed zwnbw.rnnaz value.
		return zwnbw.rnnaz;
	}

}
