/*
 * Converts between System.IO enums and the library's path enums, using numeric casts for
 * attributes and lookup tables for seek origins and access. The static constructor builds those
 * tables once, before any member runs. The helper also assembles the layered path provider and
 * file system adapter, and opens a stream over a file handle obtained from an IFileSystemSource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.FileSystem.BaseDecorators;
using Rebex.FileSystem.Fuse;
using Rebex.FileSystem.LocalFileSystem;

namespace Rebex.FileSystem.Helpers
{
	internal static class FileSystemHelper
	{
		/// <summary>
		/// Filled once by the static constructor. The reverse tables are built from the forward
		/// ones.
		/// </summary>
		private static Dictionary<PathSeekOrigin, SeekOrigin> seekOrigins;

		private static Dictionary<SeekOrigin, PathSeekOrigin> pathSeekOrigins;

		private static Dictionary<PathAccessMode, PathAccess> accessByMode;

		private static Dictionary<FileAccess, PathAccess> accessByFileAccess;

		private static Dictionary<PathAccess, PathAccessMode> modeByAccess;

		static FileSystemHelper()
		{
			Initialize();
		}

		public static PathFileAttributes ToPathFileAttributes(this FileAttributes attributes)
		{
			// A plain numeric cast: bits are kept unchanged, so the result is meaningful only
			// where the two enums share values. Undefined bits pass through as they are.
			return (PathFileAttributes)attributes;
		}

		public static FileAttributes ToFileAttributes(this PathFileAttributes attributes)
		{
			return (FileAttributes)attributes;
		}

		public static PathSeekOrigin ToPathSeekOrigin(SeekOrigin origin)
		{
			// The indexer throws KeyNotFoundException for any value outside Begin, Current and
			// End, such as (SeekOrigin)5. The same holds for the other lookups below.
			return pathSeekOrigins[origin];
		}

		public static SeekOrigin ToSeekOrigin(PathSeekOrigin origin)
		{
			return seekOrigins[origin];
		}

		public static PathAccess ToPathAccess(FileAccess access)
		{
			return accessByFileAccess[access];
		}

		public static PathAccess ToPathAccess(PathAccessMode mode)
		{
			return accessByMode[mode];
		}

		public static PathAccessMode ToAccessMode(PathAccess access)
		{
			return modeByAccess[access];
		}

		public static IFileSystemAdapter CreateFileSystem(IFileSystemSource source, PathProviderMode mode, string rootPath)
		{
			// Passes an empty prefix and null options; null options become
			// FileSystemOptions.Default.
			return CreateFileSystem(source, mode, rootPath, string.Empty, null);
		}

		public static DecoratorFileSystemAdapterBase CreateFileSystem(IFileSystemSource source, PathProviderMode mode, string rootPath, string prefix, FileSystemOptions options)
		{
			if (source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			// The options are cloned, so later changes to the caller's options or to the defaults
			// do not reach this file system.
			FileSystemOptions effectiveOptions = (options ?? FileSystemOptions.Default).Clone();
			var settings = new LocalPathSettings
			{
				CacheDuration = effectiveOptions.CacheDuration,
				IsEnabled = true,
				CacheSize = effectiveOptions.CacheSize
			};

			// Layers are built inner to outer: the local provider, an optional hybrid wrapper,
			// then caching. Initialize is called on the outermost provider last. The cast throws
			// InvalidCastException if that provider does not implement IInitializable.
			Func<IPathProvider> pathProviderFactory = () =>
			{
				IPathProvider pathProvider = LocalPathProvider.Create(rootPath, source, prefix, settings);
				if (mode == PathProviderMode.Hybrid)
				{
					pathProvider = HybridPathProvider.Wrap(pathProvider);
				}
				pathProvider = CachingPathProvider.Create(effectiveOptions, pathProvider);
				((IInitializable)pathProvider).Initialize();
				return pathProvider;
			};

			var localFileSystem = new LocalFileSystemAdapter(pathProviderFactory, null, effectiveOptions);
			// The Lazy only returns an adapter that already exists. Its constructor then reads the
			// value immediately.
			return new FuseFileSystemAdapter(new Lazy<LocalFileSystemAdapter>(() => localFileSystem));
		}

		public static Stream OpenStream(this IFileSystemSource source, string path, PathAccess access)
		{
			if (source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("Path cannot be null or empty.");
			}

			PathAccessMode mode = ToAccessMode(access);
			// OpenOrCreate means a missing file is created even when only read access is
			// requested.
			IFileHandle handle = source.OpenFile(path, PathOpenMode.OpenOrCreate, mode);
			// The info is queried after the open call and is passed into the stream together with
			// the handle and mode.
			PathInfo info = source.GetInfo(path);
			return new FileHandleStream(handle, info, mode);
		}

		internal static IFileSystemSource AsFileSystemSource(this IVirtualFileSystem fileSystem)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(nameof(fileSystem));
			}
			return new VirtualFileSystemSource(fileSystem);
		}

		private static void Initialize()
		{
			InitializeSeekOrigins();
			InitializeAccess();
		}

		private static void InitializeSeekOrigins()
		{
			seekOrigins = new Dictionary<PathSeekOrigin, SeekOrigin>
			{
				{ PathSeekOrigin.Begin, SeekOrigin.Begin },
				{ PathSeekOrigin.Current, SeekOrigin.Current },
				{ PathSeekOrigin.End, SeekOrigin.End }
			};
			// The reverse map works because each value appears once. ToDictionary would throw on a
			// duplicate key.
			pathSeekOrigins = seekOrigins.ToDictionary(pair => pair.Value, pair => pair.Key);
		}

		private static void InitializeAccess()
		{
			accessByFileAccess = new Dictionary<FileAccess, PathAccess>
			{
				{ FileAccess.Read, PathAccess.Read },
				{ FileAccess.Write, PathAccess.Write },
				{ FileAccess.ReadWrite, PathAccess.ReadWrite }
			};
			accessByMode = new Dictionary<PathAccessMode, PathAccess>
			{
				{ PathAccessMode.Read, PathAccess.Read },
				{ PathAccessMode.Write, PathAccess.Write },
				{ PathAccessMode.ReadWrite, PathAccess.ReadWrite }
			};
			// The same inversion is used here: PathAccess values map back to modes, for example
			// Read to PathAccessMode.Read.
			modeByAccess = accessByMode.ToDictionary(pair => pair.Value, pair => pair.Key);
		}
	}
}
