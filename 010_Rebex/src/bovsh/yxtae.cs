/*
 * Represents one directory of the virtual file system, built either from an existing eljof entry
 * or from a path string handed to the base class xgxam. Each operation passes the inherited qnkgv
 * value to a static helper on qvctf and wraps what comes back: directory results become yxtae
 * objects and file results become oltbe objects. The Array overloads only materialize the matching
 * enumerable overloads with ToArray. GetVirtualDirectoryWithWaits fills the cached hvzrx entry,
 * resolving the parent's entry first when it is still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace bovsh
{
	public sealed class yxtae : xgxam
	{
		internal yxtae(eljof vfsDirectory)
			: base(vfsDirectory)
		{
			// This check runs only after the base constructor has already been given the value.
			if (vfsDirectory == null)
			{
				throw new ArgumentNullException("vfsDirectory");
			}
		}

		public yxtae(string directoryPath)
			: base(directoryPath)
		{
		}

		public yxtae Parent
		{
			get
			{
				return qvctf.uufki(qnkgv);
			}
		}

		public yxtae Root
		{
			get
			{
				return new yxtae(qvctf.murjy(qnkgv));
			}
		}

		public void Create()
		{
			qvctf.ppatb(qnkgv);
		}

		public yxtae CreateSubdirectory(string path)
		{
			return qvctf.ppatb(xjbyk.vwmch(qnkgv, path));
		}

		public void Delete()
		{
			// must not be recursive call
			Delete(false);
		}

		/// <summary>
		/// The recursive flag is handed unchanged to qvctf.kdper along with the path.
		/// </summary>
		public void Delete(bool recursive)
		{
			qvctf.kdper(qnkgv, recursive);
		}

		public IEnumerable<yxtae> GetDirectories()
		{
			return from directory in qvctf.inirs(qnkgv)
				   select new yxtae(directory);
		}

		public IEnumerable<yxtae> GetDirectories(string searchPattern)
		{
			return from directory in qvctf.mmtcu(qnkgv, searchPattern)
				   select new yxtae(directory);
		}

		public IEnumerable<yxtae> GetDirectories(string searchPattern, SearchOption searchOption)
		{
			return from directory in qvctf.fxdek(qnkgv, searchPattern, searchOption)
				   select new yxtae(directory);
		}

		public IEnumerable<oltbe> GetFiles()
		{
			return from file in qvctf.hbuhp(qnkgv)
				   select new oltbe(file);
		}

		public IEnumerable<oltbe> GetFiles(string searchPattern)
		{
			return from file in qvctf.ipfss(qnkgv, searchPattern)
				   select new oltbe(file);
		}

		public IEnumerable<oltbe> GetFiles(string searchPattern, SearchOption searchOption)
		{
			return from file in qvctf.rujdg(qnkgv, searchPattern, searchOption)
				   select new oltbe(file);
		}

		/// <summary>
		/// All directory entries come before all file entries, whatever the search pattern or
		/// option, because the two sequences are concatenated rather than merged.
		/// </summary>
		public IEnumerable<xgxam> GetFileSystemEntries()
		{
			return GetDirectories().Cast<xgxam>().Concat(GetFiles().Cast<xgxam>());
		}

		public IEnumerable<xgxam> GetFileSystemEntries(string searchPattern)
		{
			return GetDirectories(searchPattern).Cast<xgxam>().Concat(GetFiles(searchPattern).Cast<xgxam>());
		}

		public IEnumerable<xgxam> GetFileSystemEntries(string searchPattern, SearchOption searchOption)
		{
			return GetDirectories(searchPattern, searchOption).Cast<xgxam>().Concat(GetFiles(searchPattern, searchOption).Cast<xgxam>());
		}

		public yxtae[] GetDirectoriesArray()
		{
			return GetDirectories().ToArray();
		}

		public yxtae[] GetDirectoriesArray(string searchPattern)
		{
			return GetDirectories(searchPattern).ToArray();
		}

		public yxtae[] GetDirectoriesArray(string searchPattern, SearchOption searchOption)
		{
			return GetDirectories(searchPattern, searchOption).ToArray();
		}

		public oltbe[] GetFilesArray()
		{
			return GetFiles().ToArray();
		}

		public oltbe[] GetFilesArray(string searchPattern)
		{
			return GetFiles(searchPattern).ToArray();
		}

		public oltbe[] GetFilesArray(string searchPattern, SearchOption searchOption)
		{
			return GetFiles(searchPattern, searchOption).ToArray();
		}

		public xgxam[] GetFileSystemEntriesArray()
		{
			return GetFileSystemEntries().ToArray();
		}

		public xgxam[] GetFileSystemEntriesArray(string searchPattern)
		{
			return GetFileSystemEntries(searchPattern).ToArray();
		}

		public xgxam[] GetFileSystemEntriesArray(string searchPattern, SearchOption searchOption)
		{
			return GetFileSystemEntries(searchPattern, searchOption).ToArray();
		}

		public void MoveTo(string destDirName)
		{
			qvctf.obzui(qnkgv, destDirName);
		}

		internal ouefh GetVirtualDirectoryWithWaits()
		{
			// When nedil.tqcyl is set, the parent is not consulted at all and the result is built
			// from this object's own entry.
			if (nedil.tqcyl)
			{
				usoxs();
				sgani directory = hvzrx.hhchb.wjpip as sgani;
				return new ouefh(hvzrx, directory, null);
			}

			bool resolveDirectly = aabga;

			yxtae we = Parent;
			// The parent resolves its own entry in the same way, walking up the chain until an
			// ancestor already has one, so the cast below can use we.hvzrx.
			if (we.hvzrx == null)
			{
				we.GetVirtualDirectoryWithWaits();
			}

			eljof pvd = we.hvzrx as eljof;

			if (resolveDirectly)
			{
				usoxs();
			}
			else
			{
				// resolve any wildcards
				ResolveWildcardsWithWaits(pvd, we.hvzrx);
			}

			return new ouefh(hvzrx, pvd.hhchb.wjpip as sgani, null);
		}

		private void ResolveWildcardsWithWaits(eljof parentDir, neqeo parentEntry)
		{
			// An entry that is already set is never replaced.
			if (hvzrx != null)
			{
				return;
			}

			eljof resolvedParentDir = ((ycelt)parentDir.hhchb).hjbft(scysz, parentDir, bdgna.nyolz);

			// Because of the as cast, hvzrx stays null if jrogt returns something that is not an
			// eljof.
			resolvedParentDir = htghj.jrogt(resolvedParentDir, parentEntry) as eljof;

			hvzrx = resolvedParentDir;
		}

		internal override Exception huoct(Exception origEx)
		{
			// The original exception is ignored, and this throws instead of returning, so callers
			// get a DirectoryNotFoundException that names qnkgv.
			throw new DirectoryNotFoundException(qwkbt.vrdzh("Cannot find the directory on the path '{0}'.", qnkgv));
		}

		internal override cvgcw kdzyb()
		{
			return cvgcw.recta;
		}
	}
}
