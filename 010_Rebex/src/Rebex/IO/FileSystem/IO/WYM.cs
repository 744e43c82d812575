/*
 * Wraps a directory path on top of QYM and forwards each operation to a static VYM method, passing
 * path.OE. The listing methods turn VYM's string results into new WYM or RYM objects through their
 * string constructors, so those objects start without a resolved node. The LE, OE and DE overloads
 * return deferred sequences. TE, VE and RE copy those same sequences into arrays. The remaining
 * calls pass path.OE and their arguments straight through to VYM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using Rebex.IO.FileSystem.Internal;


namespace Rebex.IO.FileSystem.IO
{

	/// <exclude/>
	internal sealed class WYM : QYM
	{
		/// <summary>
		/// Keeps the given node, so members that need it do not look the directory up again.
		/// </summary>
		internal WYM(XN vfsDirectory) : base(vfsDirectory)
		{
			if (vfsDirectory == null) throw new ArgumentNullException("vfsDirectory");
		}

		/// <summary>
		/// No node is stored here; FE resolves it from the path the first time it is needed.
		/// </summary>
		public WYM(string path) : base(path) { }

		public WYM KE
		{
			get { return VYM.VE(path.OE); }
		}

		public WYM SE
		{
			get { return new WYM(VYM.OE(path.OE)); }
		}

		public void QE()
		{
			VYM.C(path.OE);
		}

		public void QE(DirectorySecurity directorySecurity)
		{
			var vfsDirInfoBase = VYM.C(this.path.OE, directorySecurity);
		}

		public WYM WE(string subPath)
		{
			string str;
			string[] strArray = new string[2];
			strArray[0] = this.path.OE;
			strArray[1] = subPath;
			str = LN.WE(strArray);
			return VYM.C(str);
		}

		public WYM WE(string subPath, DirectorySecurity directorySecurity)
		{
			string[] strArray = new string[2];
			strArray[0] = this.path.OE;
			strArray[1] = subPath;
			return VYM.C(LN.WE(strArray), directorySecurity);
		}

		public void AE()
		{
			AE(false);
		}

		public void AE(bool recurse)
		{
			VYM.J(this.path.OE, recurse);
		}

		public IEnumerable<WYM> LE()
		{
			// VYM.B is called as soon as LE is called. The WYM objects are built only while the
			// result is enumerated, and fresh ones are built on each enumeration.
			IEnumerable<string> directories = VYM.B(path.OE);
			return Enumerable.Select(directories, directory => new WYM(directory));
		}

		public IEnumerable<WYM> LE(string searchPattern)
		{
			IEnumerable<string> enumerator = VYM.B(this.path.OE, searchPattern);
			return Enumerable.Select(enumerator, directory => new WYM(directory));
		}

		public IEnumerable<WYM> LE(string searchPattern, SearchOption searchOption)
		{
			IEnumerable<string> enumerator = VYM.B(this.path.OE, searchPattern, searchOption);
			return Enumerable.Select(enumerator, directory => new WYM(directory));
		}

		public IEnumerable<RYM> OE()
		{
			IEnumerable<string> enumerator = VYM.PE(path.OE);
			return Enumerable.Select(enumerator, file => new RYM(file));
		}

		public IEnumerable<RYM> OE(string searchPattern)
		{
			IEnumerable<string> enumerator = VYM.PE(this.path.OE, searchPattern);
			return Enumerable.Select(enumerator, file => new RYM(file));
		}

		public IEnumerable<RYM> OE(string searchPattern, SearchOption searchOption)
		{
			IEnumerable<string> enumerator = VYM.PE(this.path.OE, searchPattern, searchOption);
			return Enumerable.Select(enumerator, file => new RYM(file));
		}

		public IEnumerable<QYM> DE()
		{
			// Directories come first, then files. Cast gives the file sequence the element type
			// QYM, so Concat can infer QYM for the joined sequence.
			var dm = Enumerable.Concat(LE(), Enumerable.Cast<QYM>(OE()));
			return dm;
		}

		public IEnumerable<QYM> DE(string searchPattern)
		{
			return Enumerable.Concat(LE(searchPattern),
				Enumerable.Cast<QYM>(OE(searchPattern)));
		}

		public IEnumerable<QYM> DE(string searchPattern, SearchOption searchOption)
		{
			return Enumerable.Concat(LE(searchPattern, searchOption),
				Enumerable.Cast<QYM>(OE(searchPattern, searchOption)));
		}

		public DirectorySecurity CE()
		{
			return VYM.WE(path.OE);
		}

		public DirectorySecurity CE(AccessControlSections includeSections)
		{
			return VYM.WE(this.path.OE, includeSections);
		}

		public WYM[] TE()
		{
			// ToArray enumerates the sequence once, so the array is a snapshot whose elements stay
			// fixed even if LE is enumerated again later.
			return Enumerable.ToArray(LE());
		}

		public WYM[] TE(string searchPattern)
		{
			return Enumerable.ToArray(LE(searchPattern));
		}

		public WYM[] TE(string searchPattern, SearchOption searchOption)
		{
			return Enumerable.ToArray(LE(searchPattern, searchOption));
		}

		public RYM[] VE()
		{
			return Enumerable.ToArray(OE());
		}

		public RYM[] VE(string searchPattern)
		{
			return Enumerable.ToArray(OE(searchPattern));
		}

		public RYM[] VE(string searchPattern, SearchOption searchOption)
		{
			return Enumerable.ToArray(OE(searchPattern, searchOption));
		}

		public QYM[] RE()
		{
			// The array holds every directory before every file, in the order DE yields them.
			return DE()
				.ToArray();
		}

		public QYM[] RE(string searchPattern)
		{
			return DE(searchPattern).ToArray();
		}

		public QYM[] RE(string searchPattern, SearchOption searchOption)
		{
			return DE(searchPattern, searchOption).ToArray();
		}

		public void JE(string destDirName)
		{
			VYM.RE(this.path.OE, destDirName);
		}

		public void BE(DirectorySecurity directorySecurity)
		{
			VYM.JE(this.path.OE, directorySecurity);
		}
	}
}
