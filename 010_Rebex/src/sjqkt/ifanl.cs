/*
 * Converts between this library's seek-origin and content-access enums and their System.IO and
 * Rebex.IO.FileSystem counterparts through lookup tables, and builds providers and streams over an
 * fmoea file system. The static constructor fills all five tables before any member runs, so each
 * lookup method only indexes a ready dictionary. qtdhy, and its shortcut ggdcx, settle the
 * settings and capture a factory that layers wrappers over a virtual file system. aqiah opens a
 * node's content and returns it as a Stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO.FileSystem;

namespace sjqkt
{
	internal static class ifanl
	{
		public static uqgaj flbrt(this FileAttributes attributes)
		{
			return attributes;
		}

		public static FileAttributes ayuir(this uqgaj attributes)
		{
			return attributes;
		}

		/// <summary>
		/// ourtt and eoaah mirror each other, as do brpuz and tulwg; xebrb has no reverse, so
		/// NodeContentAccess maps back only to eexfk.
		/// </summary>
		private static Dictionary<xonuj,SeekOrigin> ourtt;
		private static Dictionary<SeekOrigin,xonuj> eoaah;
		private static Dictionary<eexfk,Rebex.IO.FileSystem.NodeContentAccess> brpuz;
		private static Dictionary<FileAccess,Rebex.IO.FileSystem.NodeContentAccess> xebrb;
		private static Dictionary<Rebex.IO.FileSystem.NodeContentAccess,eexfk> tulwg;

		static ifanl()
		{
			lmtzu();
		}

		/// <summary>
		/// Indexer lookup: a SeekOrigin outside Begin, Current and End, such as (SeekOrigin)7,
		/// throws KeyNotFoundException rather than returning a default.
		/// </summary>
		public static xonuj rmtng(SeekOrigin origin)
		{
			return eoaah[origin];
		}

		public static SeekOrigin xyllm(xonuj origin)
		{
			return ourtt[origin];
		}

		/// <summary>
		/// Only the three plain FileAccess values are keys; any other cast value throws
		/// KeyNotFoundException.
		/// </summary>
		public static Rebex.IO.FileSystem.NodeContentAccess gjckg(FileAccess access)
		{
			return xebrb[access];
		}

		public static Rebex.IO.FileSystem.NodeContentAccess grchb(eexfk access)
		{
			return brpuz[access];
		}

		public static eexfk xocci(Rebex.IO.FileSystem.NodeContentAccess access)
		{
			return tulwg[access];
		}

		/// <summary>
		/// Passes an empty root path and null settings, so qtdhy falls back to
		/// FileSystemProviderSettings.Default.
		/// </summary>
		public static Rebex.IO.FileSystem.FileSystemProvider ggdcx(fmoea originalFileSystem, Rebex.IO.FileSystem.FileSystemType fileSystemType, string virtualName)
		{
			return qtdhy(originalFileSystem,fileSystemType,virtualName,string.Empty,null);
		}

		public static Rebex.IO.FileSystem.ReadWriteFileSystemProvider qtdhy(fmoea originalFileSystem, Rebex.IO.FileSystem.FileSystemType fileSystemType, string virtualName, string rootPath, FileSystemProviderSettings settings)
		{
			if(originalFileSystem==null)
				throw new ArgumentNullException("originalFileSystem");
			// rqwzr is applied on both branches, so the options and the factory below always work
			// from its result.
			var effectiveSettings=settings!=null ? settings.rqwzr() : FileSystemProviderSettings.Default.rqwzr();
			var options=new aeczn {scgaw=effectiveSettings.EnableStrictChecks,xdcif=true,dyhtt=effectiveSettings.EnableRegistrationAsDrive};
			// The closure only captures its arguments here; the virtual file system is built
			// whenever jyykh invokes it, and each invocation builds a new chain.
			Func<wwtzl> factory=() =>
			{
				var virtualFileSystem=qebvk.zcfhz(virtualName,originalFileSystem,rootPath,options);
				// Only this fileSystemType value adds the ajxuz layer; the cjzkp layer from the
				// settings wraps the result for every type.
				if(fileSystemType==(FileSystemType)1)
					virtualFileSystem=ajxuz.fyqda(virtualFileSystem);
				virtualFileSystem=cjzkp.driro(effectiveSettings,virtualFileSystem);
				((efvtg)(object)virtualFileSystem).qxhyy();
				return virtualFileSystem;
			};

			var provider=new jyykh(factory,null,effectiveSettings);
			// The Lazy only hands back the provider built on the line above, so every read of its
			// Value yields that same instance.
			return new eigxn(new Lazy<jyykh>(() => provider));
		}

		public static Stream aqiah(this fmoea filesystem, string filePath, Rebex.IO.FileSystem.NodeContentAccess access)
		{
			if(filesystem==null)
				throw new ArgumentNullException("filesystem");
			if(string.IsNullOrEmpty(filePath))
				throw new ArgumentException("filePath");
			var contentAccess=xocci(access);
			// Both flags are requested whatever access was asked for; the access restriction
			// travels separately as contentAccess.
			const rnxrd mode=rnxrd.Read|rnxrd.Write;
			var content=filesystem.kxubp(filePath,mode,contentAccess);
			// Stream-backed content returns its own stream; any other content is wrapped by lldat
			// with the content's length and the same access.
			var streamContent=content as nbizg;
			if(streamContent!=null)
				return streamContent.iygaa();
			var length=content.vheuz;
			return new lldat(content,length,contentAccess);
		}

		internal static fmoea pwrww(this sugkw adapter)
		{
			if(adapter==null)
				throw new ArgumentNullException("adapter");
			return new uodzg(adapter);
		}

		private static void lmtzu()
		{
			enegg();
			dlikr();
		}

		private static void enegg()
		{
			ourtt=new Dictionary<xonuj,SeekOrigin> {{xonuj.Begin,SeekOrigin.Begin},{xonuj.Current,SeekOrigin.Current},{xonuj.End,SeekOrigin.End}};
			// Reverse map built from ourtt; ToDictionary would throw on duplicate values, which
			// the three distinct entries avoid.
			eoaah=ourtt.ToDictionary(item => item.Value,item => item.Key);
		}

		private static void dlikr()
		{
			xebrb=new Dictionary<FileAccess,Rebex.IO.FileSystem.NodeContentAccess> {{FileAccess.Read,Rebex.IO.FileSystem.NodeContentAccess.Read},{FileAccess.Write,Rebex.IO.FileSystem.NodeContentAccess.Write},{FileAccess.ReadWrite,Rebex.IO.FileSystem.NodeContentAccess.ReadWrite}};
			brpuz=new Dictionary<eexfk,Rebex.IO.FileSystem.NodeContentAccess> {{eexfk.Read,Rebex.IO.FileSystem.NodeContentAccess.Read},{eexfk.Write,Rebex.IO.FileSystem.NodeContentAccess.Write},{eexfk.ReadWrite,Rebex.IO.FileSystem.NodeContentAccess.ReadWrite}};
			// Same reversal for brpuz, giving NodeContentAccess to eexfk for xocci and aqiah.
			tulwg=brpuz.ToDictionary(item => item.Value,item => item.Key);
		}
	}
}
