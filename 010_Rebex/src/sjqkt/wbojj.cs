/*
 * Stands in for a directory node and defers fetching the real directory and the file-system
 * provider until first use, each through its own factory. wzfqj runs the directory factory and
 * stores the directory with its listener and source in one eprxm record. Most members call it
 * through aqxmp, GetListener or GetSource before forwarding to the real node. vzomv, wbduf, zwdik
 * and ijzeq return fixed values without resolving, and tocuc resolves only the provider. The
 * parent from cryns and the provider are cached as well, each read back from its stored slot.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace sjqkt
{
	// Lazily-resolving wrapper over an original directory node.
	internal partial class wbojj : jmdqe, atzyw, System.Collections.Generic.IEnumerable<atzyw>, System.Collections.IEnumerable, dbuzt, utrpb
	{
		/// <summary>
		/// Invoked by wzfqj; two threads resolving at once may each run it, but a result is offered
		/// to the holder only while it is still empty.
		/// </summary>
		private readonly Func<jmdqe> _realDirectoryFactory;
		private readonly Func<ftkuq> _vfsProviderFactory;
		/// <summary>
		/// Both holders start empty; cdsul reads null until wzfqj or cryns fills them.
		/// </summary>
		private readonly jvkis<eprxm> _realDirectory;
		private readonly jvkis<wbojj> _virtualParent;
		/// <summary>
		/// Set through Interlocked.CompareExchange in ResolveVfsProvider; null means not yet
		/// resolved.
		/// </summary>
		private ftkuq _vfsProvider;
		public wbojj(Func<jmdqe> realDirectoryFactory, Func<ftkuq> vfsProviderFactory)
		{
			if(realDirectoryFactory==null)
				throw new System.ArgumentNullException("realDirectoryFactory");
			if(vfsProviderFactory==null)
				throw new System.ArgumentNullException("vfsProviderFactory");
			_realDirectoryFactory=realDirectoryFactory;
			_vfsProviderFactory=vfsProviderFactory;
			_realDirectory=new jvkis<eprxm>(null);
			_virtualParent=new jvkis<wbojj>(null);
		}

		/// <summary>
		/// Every read calls wzfqj first, so the first access runs the directory factory and later
		/// reads return the cached directory.
		/// </summary>
		public jmdqe aqxmp
		{
			get {wzfqj();return _realDirectory.cdsul.Directory;}
		}

		public void jdiis()
		{
			GetListener().jdiis();
		}

		public void hofnw()
		{
			GetListener().hofnw();
		}

		public void yjmfe(ftkuq vkkek)
		{
			GetListener().yjmfe(vkkek);
		}

		public void dskos()
		{
			GetListener().dskos();
		}

		/// <summary>
		/// Forces resolution and hands back the real directory's own enumerator, so children come
		/// straight from it.
		/// </summary>
		public System.Collections.Generic.IEnumerator<atzyw> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<atzyw>)aqxmp).GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.IEnumerable)aqxmp).GetEnumerator();
		}

		/// <summary>
		/// Does not call wzfqj, so reading the provider leaves the real directory unresolved.
		/// </summary>
		public ftkuq tocuc
		{
			get {return ResolveVfsProvider();}
		}

		public string jjtvw
		{
			get {return ((atzyw)aqxmp).jjtvw;}
		}

		public string fbgxc
		{
			get {return ((atzyw)aqxmp).fbgxc;}
		}

		public string qhapa
		{
			get {return ((atzyw)aqxmp).qhapa;}
		}

		public kpyfk xximb
		{
			get {return ((atzyw)aqxmp).xximb;}
		}

		public Rebex.IO.FileSystem.NodeType vzomv
		{
			// Fixed node type, returned without resolving the real directory and whatever that
			// directory reports.
			get {return(Rebex.IO.FileSystem.NodeType)4;}
		}

		public atzyw hgpop
		{
			get {return ((atzyw)aqxmp).hgpop;}
		}

		/// <summary>
		/// wbduf, zwdik and ijzeq are fixed answers; among these flags only tgyrx is read from the
		/// real directory.
		/// </summary>
		public bool wbduf
		{
			get {return true;}
		}

		public bool tgyrx
		{
			get {return ((atzyw)aqxmp).tgyrx;}
		}

		public bool zwdik
		{
			get {return false;}
		}

		public bool ijzeq
		{
			get {return false;}
		}

		public long cvmyi
		{
			get {return ((atzyw)aqxmp).cvmyi;}
		}

		public Rebex.IO.FileSystem.NodeAttributes jhnsz
		{
			get {return ((atzyw)aqxmp).jhnsz;}
		}

		public Rebex.IO.FileSystem.NodeTimeInfo pqgdb
		{
			get {return ((atzyw)aqxmp).pqgdb;}
		}

		public bool firbq
		{
			get {return ((atzyw)aqxmp).firbq;}
		}

		public object cfopz
		{
			get {return ((atzyw)aqxmp).cfopz;}
			// The setter also resolves first and stores the value on the real node, not on this
			// wrapper.
			set {((atzyw)aqxmp).cfopz=value;}
		}

		public System.Collections.Generic.IEnumerable<atzyw> ddsdy()
		{
			return ((atzyw)aqxmp).ddsdy();
		}

		public System.Collections.Generic.IEnumerable<atzyw> wkvpa(NodeType nodeType)
		{
			return ((atzyw)aqxmp).wkvpa(nodeType);
		}

		public Rebex.IO.FileSystem.NodeContent gqrja(Rebex.IO.FileSystem.NodeContentParameters parameters)
		{
			return ((atzyw)aqxmp).gqrja(parameters);
		}

		public atzyw fcqbk()
		{
			return ((atzyw)aqxmp).fcqbk();
		}

		public atzyw hrtfm()
		{
			return ((atzyw)aqxmp).hrtfm();
		}

		public atzyw qrlik(string newName)
		{
			return ((atzyw)aqxmp).qrlik(newName);
		}

		public atzyw odhym(atzyw nodePrototype)
		{
			return ((atzyw)aqxmp).odhym(nodePrototype);
		}

		public atzyw isvuz(atzyw nodePrototype)
		{
			return ((atzyw)aqxmp).isvuz(nodePrototype);
		}

		public atzyw gjkfa(Rebex.IO.FileSystem.NodeContent content)
		{
			return ((atzyw)aqxmp).gjkfa(content);
		}

		public atzyw sgkvq(Rebex.IO.FileSystem.NodeAttributes attribs)
		{
			return ((atzyw)aqxmp).sgkvq(attribs);
		}

		public atzyw rdhvj(Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
		{
			return ((atzyw)aqxmp).rdhvj(timeInfo);
		}

		public bool bwqiw()
		{
			return ((atzyw)aqxmp).bwqiw();
		}

		public atzyw encht(jmdqe newParent)
		{
			return ((atzyw)aqxmp).encht(newParent);
		}

		public bool dgkkq(System.Func<atzyw, bool> predicate)
		{
			return ((atzyw)aqxmp).dgkkq(predicate);
		}

		public ftkuq whnki()
		{
			return aqxmp.whnki();
		}

		public System.Collections.Generic.IEnumerable<jmdqe> qnguw()
		{
			return aqxmp.qnguw();
		}

		public System.Collections.Generic.IEnumerable<cvtbz> nrkne()
		{
			return aqxmp.nrkne();
		}

		public atzyw qkgvo(atzyw nodePrototype)
		{
			return aqxmp.qkgvo(nodePrototype);
		}

		/// <summary>
		/// GetSource is null when the resolved directory is not a dbuzt, so these two members rely
		/// on it being one.
		/// </summary>
		public kpyfk bpakg()
		{
			return GetSource().bpakg();
		}

		public gbwxv qdphk
		{
			get {return GetSource().qdphk;}
		}

		/// <summary>
		/// Returns the cached parent if present; otherwise builds a wbojj around this instance,
		/// offers it only while the slot is empty, and returns the stored value rather than the
		/// local, so a losing racer's object is dropped.
		/// </summary>
		public atzyw cryns()
		{
			if(_virtualParent.cdsul!=null)
				return _virtualParent.cdsul;
			var virtualParent=new wbojj(this);
			_virtualParent.ripui(virtualParent,(current,candidate)=>current==null);
			return _virtualParent.cdsul;
		}

		/// <summary>
		/// Same cached parent as cryns.
		/// </summary>
		public atzyw aoxen()
		{
			return cryns();
		}

		/// <summary>
		/// Public, so callers can force resolution early; once a record is stored it returns at
		/// once.
		/// </summary>
		public void wzfqj()
		{
			if(_realDirectory.cdsul!=null)
				return;
			var realDirectory=_realDirectoryFactory();
			// A directory without utrpb gets the shared tcdnx.umdgt, so the four notification
			// methods can forward without a null check; Source is instead left null when the
			// directory is not a dbuzt.
			var listener=realDirectory as utrpb ?? tcdnx.umdgt;
			var source=realDirectory as dbuzt;
			// All three references go into one record, so a single stored reference publishes them
			// together.
			var resolved=new eprxm {Directory=realDirectory,Listener=listener,Source=source};
			_realDirectory.ripui(resolved,(current,candidate)=>current==null);
		}

		private ftkuq ResolveVfsProvider()
		{
			if(_vfsProvider!=null)
				return _vfsProvider;
			// Racing callers may each run the factory; CompareExchange stores only the first
			// non-null result, and every caller returns the field. A null result stores nothing,
			// so the next call runs the factory again.
			ftkuq vfsProvider=_vfsProviderFactory();
			System.Threading.Interlocked.CompareExchange(ref _vfsProvider,vfsProvider,null);
			return _vfsProvider;
		}

		private utrpb GetListener()
		{
			wzfqj();
			return _realDirectory.cdsul.Listener;
		}

		private dbuzt GetSource()
		{
			wzfqj();
			return _realDirectory.cdsul.Source;
		}

		/// <summary>
		/// Reads through _realDirectory rather than aqxmp but resolves the same way before reading
		/// nvipm.
		/// </summary>
		public akaso nvipm
		{
			get {wzfqj();return((atzyw)_realDirectory.cdsul.Directory).nvipm;}
		}

		/// <summary>
		/// Mutable record, filled by the object initializer in wzfqj before it is handed to the
		/// holder.
		/// </summary>
		private sealed class eprxm
		{

			private jmdqe directory;
			private dbuzt source;
			private utrpb listener;

			public jmdqe Directory
			{
				get {return directory;}
				set {directory=value;}
			}

			public dbuzt Source
			{
				get {return source;}
				set {source=value;}
			}

			public utrpb Listener
			{
				get {return listener;}
				set {listener=value;}
			}
		}
	}
}
