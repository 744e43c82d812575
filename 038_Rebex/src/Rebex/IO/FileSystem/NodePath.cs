/*
 * Represents a slash-separated path in a virtual file system, parsed into a VfsPath under a fixed
 * root name and compared without regard to letter case. Most properties and navigation methods
 * delegate to that VfsPath and wrap results in new NodePath instances; the parsed path is set only
 * during construction. Equality, hashing and StartsWith use a normalized string built on first use
 * and cached: empty, "/" for the root, or the relative path passed through the backslash
 * conversion with any trailing separator removed. IsAbsolute is true for every path except the
 * empty one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem
{
	public sealed class NodePath : IEnumerable<string>, IEnumerable, IEquatable<NodePath>
	{
		/// <summary>
		/// Applies the same rules as NodePath.Equals and GetHashCode for use by collections; null
		/// paths hash to 0 and equal only each other.
		/// </summary>
		private sealed class PathComparer : IEqualityComparer<NodePath>
		{
			public bool Equals(NodePath firstPath, NodePath secondPath)
			{
				if ((object)firstPath == secondPath)
				{
					return true;
				}
				if ((object)firstPath == null)
				{
					return false;
				}
				if ((object)secondPath == null)
				{
					return false;
				}
				if (firstPath.GetType() != secondPath.GetType())
				{
					return false;
				}
				return string.Equals(firstPath.NormalizedPath, secondPath.NormalizedPath, StringComparison.OrdinalIgnoreCase);
			}

			public int GetHashCode(NodePath obj)
			{
				if (obj == null)
				{
					return 0;
				}
				return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.NormalizedPath);
			}
		}

		private const int FirstSegmentIndex = 1;

		private const int SegmentOffset = 1;

		private const string RootName = "placeholder";

		public const char DirectorySeparatorChar = '/';

		public const string DirectorySeparator = "/";

		/// <summary>
		/// Built through the string constructor's empty branch, which skips parsing and presets the
		/// normalized form.
		/// </summary>
		public static readonly NodePath Empty = new NodePath(string.Empty);

		private static readonly IEqualityComparer<NodePath> comparer = new PathComparer();

		private string normalizedPath;

		private VfsPath absolutePath;

		public string Name
		{
			get
			{
				if (AbsolutePath.IsRootPath)
				{
					return string.Empty;
				}
				return AbsolutePath.FileName;
			}
		}

		public string Extension
		{
			get
			{
				if (AbsolutePath.IsRootPath)
				{
					return string.Empty;
				}
				return AbsolutePath.Extension;
			}
		}

		public bool IsAbsolute => !AbsolutePath.IsEmpty;

		/// <summary>
		/// The first path part is skipped, so segments, SegmentCount and the indexer all count from
		/// the part after it.
		/// </summary>
		public IEnumerable<string> Segments
		{
			get
			{
				if (AbsolutePath.IsEmpty)
				{
					return Enumerable.Empty<string>();
				}
				return ArrayViewArrayExtensions.Slice(AbsolutePath.GetPathParts(), 1);
			}
		}

		public NodePath Root => new NodePath(AbsolutePath.Root);

		public string FullPath => AbsolutePath.AbsolutePath;

		public bool IsEmpty => AbsolutePath.IsEmpty;

		public string StringPath => AbsolutePath.RelativePath;

		public bool IsRoot => AbsolutePath.IsRootPath;

		public string this[int index] => AbsolutePath.GetPathParts()[index + 1];

		public static IEqualityComparer<NodePath> Comparer => comparer;

		/// <summary>
		/// Part count minus the skipped first part, e.g. three parts give 2 and this[0] reads part
		/// 1; zero parts give 0 rather than -1.
		/// </summary>
		public int SegmentCount
		{
			get
			{
				int partCount = AbsolutePath.GetPathPartsCount();
				if (partCount == 0)
				{
					return 0;
				}
				return partCount - 1;
			}
		}

		/// <summary>
		/// Static and stored inverted in a flag shared through RPathExtensions, so changing it is
		/// not limited to one path.
		/// </summary>
		public static bool StrictMode
		{
			get
			{
				return !RPathExtensions.IsBackslashInNodeNameAllowed;
			}
			set
			{
				RPathExtensions.IsBackslashInNodeNameAllowed = !value;
			}
		}

		/// <summary>
		/// Built lazily and cached. CompareExchange stores the text only if no other thread stored
		/// one first; a losing thread returns its own text, built by the same steps.
		/// </summary>
		private string NormalizedPath
		{
			get
			{
				string text = normalizedPath;
				if (text != null)
				{
					return text;
				}
				if (IsEmpty)
				{
					text = string.Empty;
				}
				else if (AbsolutePath.IsRootPath)
				{
					text = "/";
				}
				else
				{
					string path = StringPath;
					text = RPathExtensions.EnsurePathEndSeparatorDeleted(RPathExtensions.TryConvertBackslashesToVfsPathLevelSeparator(path));
				}
				Interlocked.CompareExchange(ref normalizedPath, text, null);
				return text;
			}
		}

		private VfsPath AbsolutePath
		{
			get
			{
				return absolutePath;
			}
			set
			{
				absolutePath = value;
			}
		}

		/// <summary>
		/// Null throws; the empty string yields the empty path without parsing; anything else goes
		/// through Parse, which throws NodePathException when invalid.
		/// </summary>
		public NodePath(string stringPath)
		{
			if (stringPath == null)
			{
				throw new ArgumentNullException("stringPath");
			}
			if (stringPath.Equals(string.Empty))
			{
				AbsolutePath = VfsPath.Empty;
				normalizedPath = string.Empty;
				return;
			}
			normalizedPath = null;
			Parse(stringPath);
		}

		/// <summary>
		/// Takes an already built VfsPath as is; the normalized form is computed on first use.
		/// </summary>
		internal NodePath(VfsPath absolutePath)
		{
			if (absolutePath == null)
			{
				throw new ArgumentNullException("absolutePath");
			}
			AbsolutePath = absolutePath;
		}

		public static char[] GetSpecialChars()
		{
			return RPathExtensions.EffectiveInvalidChars.ToArray();
		}

		public IEnumerator<string> GetEnumerator()
		{
			return Segments.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Compares normalized forms ignoring case, so paths that differ only in letter case are
		/// equal.
		/// </summary>
		public bool Equals(NodePath other)
		{
			return other != null && NormalizedPath.Equals(other.NormalizedPath, StringComparison.OrdinalIgnoreCase);
		}

		public NodePath GetPrefix(int count)
		{
			int segmentCount = count + 1;
			return new NodePath(AbsolutePath.GetSubPath(segmentCount - 1));
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((NodePath)obj);
		}

		public NodePath ChangeName(string name)
		{
			return new NodePath(AbsolutePath.ParentPath.AddPathPart(name));
		}

		public NodePath Combine(string name)
		{
			return new NodePath(AbsolutePath.AddPathPart(name));
		}

		/// <summary>
		/// Built on GetParent, so at the root the name is added under the root itself.
		/// </summary>
		public NodePath GetSibling(string name)
		{
			return GetParent().Combine(name);
		}

		/// <summary>
		/// The root is its own parent and returns this same instance.
		/// </summary>
		public NodePath GetParent()
		{
			if (AbsolutePath.IsRootPath)
			{
				return this;
			}
			return new NodePath(AbsolutePath.ParentPath);
		}

		/// <summary>
		/// Null throws. If either path is empty, the result is true only when both are; otherwise
		/// it is a case-insensitive prefix test on the normalized strings.
		/// </summary>
		public bool StartsWith(NodePath otherPath)
		{
			if (otherPath == null)
			{
				throw new ArgumentNullException("otherPath");
			}
			if (IsEmpty || otherPath.IsEmpty)
			{
				if (otherPath.IsEmpty)
				{
					return IsEmpty;
				}
				return false;
			}
			return NormalizedPath.StartsWith(otherPath.NormalizedPath, StringComparison.OrdinalIgnoreCase);
		}

		public static bool operator ==(NodePath left, NodePath right)
		{
			return object.Equals(left, right);
		}

		public static bool operator !=(NodePath left, NodePath right)
		{
			return !object.Equals(left, right);
		}

		public override string ToString()
		{
			return StringPath;
		}

		public static explicit operator string(NodePath path)
		{
			return path.StringPath;
		}

		/// <summary>
		/// Parses like the constructor, so a null or invalid string throws at the conversion.
		/// </summary>
		public static implicit operator NodePath(string path)
		{
			return new NodePath(path);
		}

		/// <summary>
		/// Combines the parts with RPathExtensions and converts the result to a NodePath.
		/// </summary>
		public static NodePath Join(params string[] parts)
		{
			return (NodePath)RPathExtensions.Combine(parts);
		}

		public static bool IsNullOrEmpty(NodePath path)
		{
			if (path == null)
			{
				return true;
			}
			return path.IsEmpty;
		}

		public override int GetHashCode()
		{
			return StringComparer.OrdinalIgnoreCase.GetHashCode(NormalizedPath);
		}

		internal VfsPath GetAbsolutePath()
		{
			return AbsolutePath;
		}

		/// <summary>
		/// A failed pre-check and a NodePathException from VfsPath.Create both end in the same
		/// "Invalid Path - " exception carrying the input.
		/// </summary>
		private void Parse(string path)
		{
			if (!RPathExtensions.IsValidRelativePath(path))
			{
				ThrowInvalidPath(path);
			}
			try
			{
				AbsolutePath = VfsPath.Create(RootName, RPathExtensions.TryConvertBackslashesToVfsPathLevelSeparator(path), this);
			}
			catch (NodePathException)
			{
				ThrowInvalidPath(path);
			}
		}

		private static void ThrowInvalidPath(string path)
		{
			throw new NodePathException(StringUtil.Format("{0}{1}.", "Invalid Path - ", path));
		}
	}
}
