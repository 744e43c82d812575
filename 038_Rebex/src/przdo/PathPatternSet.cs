/*
 * Decides whether relative paths are selected by a set of include and exclude wildcard patterns,
 * and gathers matching local files and directories under a base path. Each Include or Exclude call
 * validates and parses its pattern, stores the raw text, and compiles regexes into six lists split
 * by purpose: matching files, matching directories, and deciding which directories to descend
 * into. IsMatch normalizes a path, rejects it if any exclude regex of the requested kind matches,
 * and accepts it if an include regex does. Changing case sensitivity or separators discards every
 * regex and replays the stored patterns. GetItems walks the directory tree and uses the traversal
 * lists to prune descent.
 */
using FileSetMatchMode = Rebex.IO.FileSetMatchMode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;

namespace przdo
{
	public class PathPatternSet
	{
		private string basePath;

		private bool caseSensitive;

		private bool includeMatchedDirectories;

		private bool includeParentDirectories;

		private bool userFlag;

		/// <summary>
		/// The primary separator as a string, for EndsWith, ReplaceAll and Regex.Escape.
		/// </summary>
		private string separatorText;

		/// <summary>
		/// First entry of separators and the only separator left after NormalizeSeparators, so
		/// every regex and segment test is written against it.
		/// </summary>
		private char separator;

		/// <summary>
		/// Private copy of the constructor's array. Any of these characters counts as a leading or
		/// trailing separator in StartsWithSeparator and EndsWithSeparator.
		/// </summary>
		private char[] separators;

		/// <summary>
		/// Compiled regexes are kept in include/exclude pairs per FileSetMatchMode. IsMatch picks
		/// one pair, and RebuildRegexes clears all six at once.
		/// </summary>
		private global::System.Collections.Generic.List<Regex> fileIncludes;

		private global::System.Collections.Generic.List<Regex> directoryIncludes;

		private global::System.Collections.Generic.List<Regex> traverseIncludes;

		private global::System.Collections.Generic.List<Regex> fileExcludes;

		private global::System.Collections.Generic.List<Regex> directoryExcludes;

		private global::System.Collections.Generic.List<Regex> traverseExcludes;

		/// <summary>
		/// Raw patterns and modes in the order they were added. RebuildRegexes replays them to
		/// recompile the lists above.
		/// </summary>
		private global::przdo.PathPatternSet.PatternCollection includePatterns;

		private global::przdo.PathPatternSet.PatternCollection excludePatterns;

		private static char[] defaultSeparators;

		/// <summary>
		/// Built on first use from two characters of xrpcj. It is a single-element array when they
		/// are equal, otherwise both, with sxqts first so it becomes the primary separator.
		/// </summary>
		private static char[] DefaultSeparators
		{
			get
			{
				if (global::przdo.PathPatternSet.defaultSeparators == null)
				{
					if (global::przdo.xrpcj.gdoga == global::przdo.xrpcj.sxqts)
					{
						global::przdo.PathPatternSet.defaultSeparators = new char[]
						{
							global::przdo.xrpcj.sxqts
						};
					}
					else
					{
						global::przdo.PathPatternSet.defaultSeparators = new char[]
						{
							global::przdo.xrpcj.sxqts,
							global::przdo.xrpcj.gdoga
						};
					}
				}
				return global::przdo.PathPatternSet.defaultSeparators;
			}
		}

		private char PrimarySeparator
		{
			get
			{
				return this.separator;
			}
		}

		public string BasePath
		{
			get
			{
				return this.basePath;
			}
			set
			{
				// Null is rejected, but an empty string is accepted, and GetItems substitutes
				// another root for an empty base path.
				if (value != null)
				{
					this.basePath = value;
					return;
				}
				throw new ArgumentNullException(global::bg.ck(22062), global::bg.ck(32869));
			}
		}

		public bool CaseSensitive
		{
			get
			{
				return this.caseSensitive;
			}
			set
			{
				bool current = this.caseSensitive;
				bool requested = value;
				// Rebuilding only on a real change avoids recompiling every regex when the same
				// value is assigned again.
				if (current != requested)
				{
					this.caseSensitive = value;
					this.RebuildRegexes();
				}
			}
		}

		/// <summary>
		/// Read only by CollectItems; see there how it combines with IncludeParentDirectories.
		/// </summary>
		public bool IncludeMatchedDirectories
		{
			get
			{
				return this.includeMatchedDirectories;
			}
			set
			{
				this.includeMatchedDirectories = value;
			}
		}

		public bool IncludeParentDirectories
		{
			get
			{
				return this.includeParentDirectories;
			}
			set
			{
				this.includeParentDirectories = value;
			}
		}

		public bool UserFlag
		{
			get
			{
				return this.userFlag;
			}
			set
			{
				this.userFlag = value;
			}
		}

		public PathPatternSet() : this(string.Empty)
		{
		}

		public PathPatternSet(string basePath) : this(basePath, global::przdo.PathPatternSet.DefaultSeparators)
		{
		}

		public PathPatternSet(params char[] separators) : this(string.Empty, separators)
		{
		}

		public PathPatternSet(string basePath, params char[] separators)
		{
			if (separators == null)
			{
				throw new ArgumentNullException(global::bg.ck(33161), global::bg.ck(33213));
			}
			if (separators.Length == 0)
			{
				throw new ArgumentException(global::bg.ck(27420), global::bg.ck(33161));
			}
			// BasePath goes through its setter, so a null base path throws here.
			this.BasePath = basePath;
			this.IncludeMatchedDirectories = true;
			this.IncludeParentDirectories = true;
			// The lists and pattern collections must exist before SetSeparators runs, because it
			// ends with RebuildRegexes, which clears the lists and reads the collections.
			this.fileIncludes = new global::System.Collections.Generic.List<Regex>();
			this.directoryIncludes = new global::System.Collections.Generic.List<Regex>();
			this.traverseIncludes = new global::System.Collections.Generic.List<Regex>();
			this.fileExcludes = new global::System.Collections.Generic.List<Regex>();
			this.directoryExcludes = new global::System.Collections.Generic.List<Regex>();
			this.traverseExcludes = new global::System.Collections.Generic.List<Regex>();
			this.includePatterns = new global::przdo.PathPatternSet.PatternCollection();
			this.excludePatterns = new global::przdo.PathPatternSet.PatternCollection();
			this.SetSeparators(separators);
		}

		public PathPatternSet(string basePath, string includePattern) : this(basePath)
		{
			// Include runs after the chained constructor has set up the default separators, so the
			// pattern is parsed with them.
			this.Include(includePattern);
		}

		public PathPatternSet(string basePath, string includePattern, Rebex.IO.TraversalMode mode) : this(basePath)
		{
			this.Include(includePattern, mode);
		}

		/// <summary>
		/// Repeats the constructor's argument checks and copies the array, so later changes to the
		/// caller's array have no effect. It then takes element 0 as the primary separator and
		/// recompiles.
		/// </summary>
		private void SetSeparators(params char[] separators)
		{
			if (separators == null)
			{
				throw new ArgumentNullException(global::bg.ck(33161), global::bg.ck(33213));
			}
			if (separators.Length == 0)
			{
				throw new ArgumentException(global::bg.ck(27420), global::bg.ck(33161));
			}
			this.separators = new char[separators.Length];
			Array.Copy(separators, this.separators, separators.Length);
			this.separator = this.separators[0];
			this.separatorText = this.separators[0].ToString();
			this.RebuildRegexes();
		}

		public void Include(string pattern)
		{
			// A pattern added without a mode uses TraversalMode.Recursive.
			this.Include(pattern, Rebex.IO.TraversalMode.Recursive);
		}

		public virtual void Include(string pattern, Rebex.IO.TraversalMode mode)
		{
			this.AddInclude(pattern, mode, true);
		}

		/// <summary>
		/// Compiles one include pattern into file, directory and traversal regexes. remember is
		/// false when RebuildRegexes replays a stored pattern, so that pattern is not stored twice.
		/// </summary>
		private void AddInclude(string pattern, Rebex.IO.TraversalMode mode, bool remember)
		{
			this.ValidatePattern(pattern, mode);
			string expression = this.ParsePattern(pattern, mode, out var matchesFiles, out var fileSuffix, out var matchesDirectories, out var directorySuffix, out var recursive);
			if (remember)
			{
				this.includePatterns.AddPattern(pattern, mode);
			}
			if (matchesFiles)
			{
				this.fileIncludes.Add(this.CreateRegex(expression, true, true));
			}
			// In Recursive mode, for a pattern not already ending in the token from bg.ck(40598),
			// ParsePattern returns the same separator-plus-token suffix for files and directories,
			// so files below a matched directory are also included.
			if (fileSuffix != null)
			{
				this.fileIncludes.Add(this.CreateRegex(expression + fileSuffix, true, true));
			}
			// The suffix is appended to expression itself, not only to this regex, so the
			// traversal steps below work on the extended text.
			if (directorySuffix != null)
			{
				expression += directorySuffix;
				this.directoryIncludes.Add(this.CreateRegex(expression, false, true));
			}
			else if (matchesDirectories)
			{
				this.directoryIncludes.Add(this.CreateRegex(expression, false, true));
			}
			// Traversal regexes let the walk descend toward a match: one for the text up to the
			// token plus two characters, and one for each separator-delimited prefix before it.
			// For example, in the default mode, a/b/c becomes a/b/c plus separator and token, with
			// the token at index 6. wildcardIndex then drops to 5, and the loop adds prefixes a
			// and a/b before stopping at index 5.
			int wildcardIndex = expression.IndexOf(global::bg.ck(40598), StringComparison.Ordinal);
			if (wildcardIndex >= 0)
			{
				expression = expression.Substring(0, wildcardIndex + 2);
				// wildcardIndex now points at the separator just before the token, which ends the
				// prefix loop. When the token is absent it stays -1, and every separator yields a
				// prefix.
				wildcardIndex--;
				this.traverseIncludes.Add(this.CreateRegex(expression, false, true));
			}
			int start = 0;
			int separatorIndex = expression.IndexOf(this.PrimarySeparator, start);
			// The loop ends when no separator remains, or when one sits at index 0.
			while (separatorIndex > 0)
			{
				if (separatorIndex == wildcardIndex)
				{
					break;
				}
				this.traverseIncludes.Add(this.CreateRegex(expression.Substring(0, separatorIndex), false, true));
				start = separatorIndex + 1;
				separatorIndex = expression.IndexOf(this.PrimarySeparator, start);
			}
		}

		public void Exclude(string pattern)
		{
			this.Exclude(pattern, Rebex.IO.TraversalMode.Recursive);
		}

		public virtual void Exclude(string pattern, Rebex.IO.TraversalMode mode)
		{
			this.AddExclude(pattern, mode, true);
		}

		/// <summary>
		/// Excludes mirror includes with three differences. Directory regexes use matchDescendants
		/// false, and the directory suffix does not extend the expression. A traversal exclude is
		/// added only when ParsePattern reports recursive, which stops CollectItems from descending
		/// into the excluded tree.
		/// </summary>
		private void AddExclude(string pattern, Rebex.IO.TraversalMode mode, bool remember)
		{
			this.ValidatePattern(pattern, mode);
			string expression = this.ParsePattern(pattern, mode, out var matchesFiles, out var fileSuffix, out var matchesDirectories, out var directorySuffix, out var recursive);
			if (remember)
			{
				this.excludePatterns.AddPattern(pattern, mode);
			}
			if (matchesFiles)
			{
				this.fileExcludes.Add(this.CreateRegex(expression, true, true));
			}
			if (fileSuffix != null)
			{
				this.fileExcludes.Add(this.CreateRegex(expression + fileSuffix, true, true));
			}
			if (matchesDirectories)
			{
				this.directoryExcludes.Add(this.CreateRegex(expression, false, false));
			}
			if (directorySuffix != null)
			{
				this.directoryExcludes.Add(this.CreateRegex(expression + directorySuffix, false, false));
			}
			if (recursive)
			{
				// A null directorySuffix concatenates as an empty string, so the traversal exclude
				// is then built from the bare expression.
				this.traverseExcludes.Add(this.CreateRegex(expression + directorySuffix, false, true));
			}
		}

		/// <summary>
		/// path must be non-blank and must not start with a separator. After separator
		/// normalization it must also be free of the segments tested below. Each FileSetMatchMode
		/// selects one include/exclude pair.
		/// </summary>
		public virtual bool IsMatch(string path, FileSetMatchMode kind)
		{
			if (path == null)
			{
				throw new ArgumentNullException(global::bg.ck(36440), global::bg.ck(32869));
			}
			if (path.Trim().Length == 0)
			{
				throw new ArgumentException(global::bg.ck(21999), global::bg.ck(36440));
			}
			if (this.StartsWithSeparator(path))
			{
				throw new ArgumentException(global::bg.ck(36421), global::bg.ck(36440));
			}
			string normalized = this.NormalizeSeparators(path);
			// Paths of length one bypass this segment test and reach the per-kind checks below.
			if (normalized.Length > 1 && (this.ContainsSegment(normalized, global::bg.ck(22393)) || this.ContainsSegment(normalized, global::bg.ck(21927))))
			{
				throw new ArgumentException(global::przdo.roihn.ihwnc(global::bg.ck(36457), path), global::bg.ck(36440));
			}
			global::System.Collections.Generic.List<Regex> includes;
			global::System.Collections.Generic.List<Regex> excludes;
			switch (kind)
			{
			case FileSetMatchMode.MatchFile:
				// A bare dot is never a file or a matched directory.
				if (normalized.Length == 1 && normalized[0] == '.')
				{
					return false;
				}
				// A path ending in a separator names a directory, so it never matches as a file.
				if (this.EndsWithSeparator(normalized))
				{
					return false;
				}
				includes = this.fileIncludes;
				excludes = this.fileExcludes;
				break;
			case FileSetMatchMode.MatchDirectory:
				if (normalized.Length == 1 && normalized[0] == '.')
				{
					return false;
				}
				includes = this.directoryIncludes;
				excludes = this.directoryExcludes;
				break;
			case FileSetMatchMode.TraverseDirectory:
				if (normalized.Length == 1 && normalized[0] == '.')
				{
					// For traversal, a bare dot is entered whenever at least one include pattern
					// was added, before any exclude is consulted.
					return this.includePatterns.Count > 0;
				}
				includes = this.traverseIncludes;
				excludes = this.traverseExcludes;
				break;
			default:
				throw new ArgumentException(global::bg.ck(14201), global::bg.ck(40647));
			}
			// With no includes of this kind nothing matches, even when there are no excludes.
			if (includes.Count == 0)
			{
				return false;
			}
			// Excludes are checked first, so an exclude always wins over an include.
			foreach (Regex excludeRegex in excludes)
			{
				if (excludeRegex.IsMatch(normalized))
				{
					return false;
				}
			}
			foreach (Regex includeRegex in includes)
			{
				if (includeRegex.IsMatch(normalized))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Walks the tree under BasePath and returns the selected items in walk order. An empty
		/// base path is replaced by the string from bg.ck(22393) as the root.
		/// </summary>
		public global::Rebex.IO.Tracking.LocalItemCollection GetItems()
		{
			string rootPath;
			if (string.IsNullOrEmpty(this.basePath))
			{
				rootPath = global::bg.ck(22393);
			}
			else
			{
				rootPath = this.basePath;
			}
			global::Rebex.IO.Tracking.LocalItem root = new global::Rebex.IO.Tracking.LocalItem(rootPath);
			root.SetPath(string.Empty);
			// A missing root, or one that is not a directory, raises an exception carrying the
			// configured basePath rather than the substituted root.
			if (!root.Exists)
			{
				throw Rebex.FileSystemHelper.CreateDirectoryException(global::bg.ck(36389), new object[] { this.basePath });
			}
			if (!root.IsDirectory)
			{
				throw Rebex.FileSystemHelper.CreateDirectoryException(global::bg.ck(36594), new object[] { this.basePath });
			}
			global::Rebex.IO.Tracking.LocalItemCollection items = new global::Rebex.IO.Tracking.LocalItemCollection();
			// Nothing is collected unless the root passes the traversal test.
			if (this.IsMatch(global::bg.ck(22393), FileSetMatchMode.TraverseDirectory))
			{
				this.CollectItems(items, root);
			}
			return items;
		}

		/// <summary>
		/// Adds the matching files of directory first, then handles each subdirectory. It recurses
		/// when traversal is allowed and then inserts the subdirectory at the position items had
		/// before recursing, so each directory precedes its own descendants.
		/// </summary>
		private void CollectItems(global::Rebex.IO.Tracking.LocalItemCollection items, global::Rebex.IO.Tracking.LocalItem directory)
		{
			global::Rebex.IO.Tracking.LocalItem[] entries = directory.GetFiles();
			for (int i = 0; i < entries.Length; i++)
			{
				global::Rebex.IO.Tracking.LocalItem file = entries[i];
				bool isMatch = this.IsMatch(file.Path, FileSetMatchMode.MatchFile);
				if (isMatch)
				{
					items.Add(file);
				}
			}
			entries = directory.GetDirectories();
			for (int j = 0; j < entries.Length; j++)
			{
				global::Rebex.IO.Tracking.LocalItem subdirectory = entries[j];
				int count = items.Count;
				bool traverse = this.IsMatch(subdirectory.Path, FileSetMatchMode.TraverseDirectory);
				if (traverse)
				{
					this.CollectItems(items, subdirectory);
				}
				// True when the recursive call added anything below this subdirectory.
				bool childrenAdded = count != items.Count;
				// With IncludeParentDirectories, a directory with selected descendants is added
				// even if it does not match as a directory. Otherwise it is added only if it
				// matches, and IncludeMatchedDirectories false further limits that to directories
				// with selected descendants.
				if (this.IncludeParentDirectories)
				{
					bool addDirectory = childrenAdded || (this.IncludeMatchedDirectories && this.IsMatch(subdirectory.Path, FileSetMatchMode.MatchDirectory));
					if (addDirectory)
					{
						items.Insert(count, subdirectory);
					}
				}
				else
				{
					bool candidate = childrenAdded || this.IncludeMatchedDirectories;
					bool addDirectory = candidate && this.IsMatch(subdirectory.Path, FileSetMatchMode.MatchDirectory);
					if (addDirectory)
					{
						items.Insert(count, subdirectory);
					}
				}
			}
		}

		/// <summary>
		/// Rejects null, blank and separator-led patterns, then out-of-range modes. Segment and
		/// trailing-separator checks happen later, in ParsePattern.
		/// </summary>
		private void ValidatePattern(string pattern, Rebex.IO.TraversalMode mode)
		{
			if (pattern == null)
			{
				throw new ArgumentNullException(global::bg.ck(40686), global::bg.ck(36508));
			}
			if (pattern.Trim().Length == 0)
			{
				throw new ArgumentException(global::bg.ck(36532), global::bg.ck(40686));
			}
			bool isRooted = this.StartsWithSeparator(pattern);
			if (isRooted)
			{
				throw new ArgumentException(global::bg.ck(36525), global::bg.ck(40686));
			}
			this.ValidateMode(mode);
		}

		/// <summary>
		/// Returns the normalized pattern text and reports, through the out parameters, which
		/// regexes AddInclude and AddExclude should build.
		/// </summary>
		private string ParsePattern(string pattern, Rebex.IO.TraversalMode mode, out bool matchesFiles, out string fileSuffix, out bool matchesDirectories, out string directorySuffix, out bool recursive)
		{
			// Separators are normalized before wildcards, so runs of any separator first collapse
			// to one primary separator.
			string normalized = this.NormalizeWildcards(this.NormalizeSeparators(pattern));
			bool hasCurrent = this.ContainsSegment(normalized, global::bg.ck(22393));
			bool hasParent = this.ContainsSegment(normalized, global::bg.ck(21927));
			if (hasCurrent || hasParent)
			{
				throw new ArgumentException(global::bg.ck(36728), global::bg.ck(40686));
			}
			// recursive starts as whether the pattern ends with the token from bg.ck(40598). Each
			// mode below then keeps, forces or clears it.
			recursive = normalized.EndsWith(global::bg.ck(40598), StringComparison.Ordinal);
			bool endsWithSeparator = normalized.EndsWith(this.separatorText, StringComparison.Ordinal);
			// A trailing separator means directories only: files are not matched, the separators
			// are trimmed, and an empty result throws.
			if (endsWithSeparator)
			{
				matchesFiles = false;
				normalized = normalized.TrimEnd(new char[]
				{
					this.PrimarySeparator
				});
				bool isEmpty = normalized.Length == 0;
				if (isEmpty)
				{
					throw new ArgumentException(global::bg.ck(36532), global::bg.ck(40686));
				}
			}
			else
			{
				matchesFiles = true;
			}
			switch (mode)
			{
			// In Recursive mode directories match, and a pattern not ending in the token gets a
			// separator-plus-token suffix for both files and directories. recursive is forced
			// true.
			case Rebex.IO.TraversalMode.Recursive:
				matchesDirectories = true;
				if (recursive)
				{
					directorySuffix = (fileSuffix = null);
				}
				else
				{
					fileSuffix = (directorySuffix = this.PrimarySeparator.ToString() + global::bg.ck(40598));
				}
				recursive = true;
				break;
			// NonRecursive leaves recursive as detected from the trailing token.
			case Rebex.IO.TraversalMode.NonRecursive:
				matchesDirectories = true;
				directorySuffix = (fileSuffix = null);
				break;
			// The two file-only modes match no directories, add no traversal excludes and reject a
			// pattern with a trailing separator. MatchFilesDeep also rewrites the pattern through
			// AppendNamePattern.
			case Rebex.IO.TraversalMode.MatchFilesShallow:
				matchesDirectories = false;
				directorySuffix = (fileSuffix = null);
				recursive = false;
				if (!matchesFiles)
				{
					throw new ArgumentException(global::bg.ck(36667), global::bg.ck(40686));
				}
				break;
			case Rebex.IO.TraversalMode.MatchFilesDeep:
				matchesDirectories = false;
				directorySuffix = (fileSuffix = null);
				recursive = false;
				if (matchesFiles)
				{
					normalized = this.AppendNamePattern(normalized);
				}
				else
				{
					throw new ArgumentException(global::bg.ck(36667), global::bg.ck(40686));
				}
				break;
			default:
				throw new ArgumentException(global::bg.ck(36828), global::bg.ck(40647));
			}
			return normalized;
		}

		/// <summary>
		/// Splits the pattern at its last primary separator and passes both parts to roihn.ozcij
		/// with bg.ck(36843). The first part ends in the separator and the second starts at it, so
		/// a/b/c.txt gives a/b/ and /c.txt. With no separator, it passes the separator and the
		/// whole pattern instead.
		/// </summary>
		private string AppendNamePattern(string pattern)
		{
			int lastSeparator = pattern.LastIndexOf(this.PrimarySeparator);
			if (lastSeparator < 0)
			{
				return global::przdo.roihn.ozcij(global::bg.ck(36834), this.PrimarySeparator, pattern);
			}
			return global::przdo.roihn.ozcij(global::bg.ck(36843), pattern.Substring(0, lastSeparator + 1), pattern.Substring(lastSeparator));
		}

		/// <summary>
		/// Turns normalized pattern text into a Regex. matchWhole selects the file form; otherwise
		/// matchDescendants picks one of two endings for a pattern that ended in separator plus
		/// token.
		/// </summary>
		private Regex CreateRegex(string pattern, bool matchWhole, bool matchDescendants)
		{
			string escapedSeparator = Regex.Escape(this.separatorText);
			// ReplaceAll repeats each rewrite until the text stops changing length.
			pattern = ReplaceAll(pattern, global::przdo.roihn.ihwnc(global::bg.ck(36752), this.PrimarySeparator), global::przdo.roihn.ihwnc(global::bg.ck(36767), this.PrimarySeparator));
			pattern = ReplaceAll(pattern, global::przdo.roihn.ihwnc(global::bg.ck(36737), this.PrimarySeparator), global::przdo.roihn.ihwnc(global::bg.ck(36748), this.PrimarySeparator));
			bool startsWithWildcard = pattern.StartsWith(global::bg.ck(40598) + this.PrimarySeparator.ToString(), StringComparison.Ordinal);
			if (startsWithWildcard)
			{
				// The three characters removed are the prefix just tested. startsWithWildcard and
				// endsWithWildcard remember the removals, to choose the anchors added below.
				pattern = pattern.Remove(0, 3);
			}
			bool endsWithWildcard = pattern.EndsWith(this.PrimarySeparator.ToString() + global::bg.ck(40598), StringComparison.Ordinal);
			if (endsWithWildcard)
			{
				pattern = pattern.Remove(pattern.Length - 3, 3);
			}
			// The Replace calls below run on the escaped text.
			pattern = Regex.Escape(pattern);
			pattern = pattern.Replace(global::przdo.roihn.ihwnc(global::bg.ck(36790), escapedSeparator), global::przdo.roihn.ihwnc(global::bg.ck(36797), escapedSeparator));
			pattern = pattern.Replace(global::bg.ck(35920), global::bg.ck(22391));
			pattern = pattern.Replace(global::bg.ck(22384), global::przdo.roihn.ihwnc(global::bg.ck(35925), escapedSeparator));
			pattern = pattern.Replace(global::bg.ck(22394), global::bg.ck(22393));
			if (startsWithWildcard)
			{
				pattern = global::przdo.roihn.ozcij(global::bg.ck(35933), escapedSeparator, pattern);
			}
			else
			{
				pattern = global::bg.ck(22399) + pattern;
			}
			// The start anchor depends on startsWithWildcard. The end depends on matchWhole,
			// endsWithWildcard and matchDescendants, giving five possible endings.
			if (matchWhole)
			{
				if (endsWithWildcard)
				{
					pattern += escapedSeparator;
				}
				else
				{
					pattern += global::bg.ck(22397);
				}
			}
			else
			{
				if (endsWithWildcard)
				{
					if (matchDescendants)
					{
						pattern = global::przdo.roihn.ozcij(global::bg.ck(35916), pattern, escapedSeparator);
					}
					else
					{
						pattern = global::przdo.roihn.ozcij(global::bg.ck(35942), pattern, escapedSeparator);
					}
				}
				else
				{
					pattern = global::przdo.roihn.ozcij(global::bg.ck(35945), pattern, escapedSeparator);
				}
			}
			// Case sensitivity is fixed when the regex is built, which is why changing
			// CaseSensitive rebuilds all lists.
			return new Regex(pattern, this.caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
		}

		private void ValidateMode(Rebex.IO.TraversalMode mode)
		{
			// Any value outside the range from Recursive to MatchFilesDeep is rejected.
			// ParsePattern's default case throws for any value inside that range that it does not
			// handle.
			bool invalid = mode < Rebex.IO.TraversalMode.Recursive || mode > Rebex.IO.TraversalMode.MatchFilesDeep;
			if (invalid)
			{
				throw new ArgumentException(global::bg.ck(35862), global::bg.ck(40647));
			}
		}

		/// <summary>
		/// Recompiles from the stored patterns, includes before excludes. remember is passed as
		/// false, so the collections are not appended to while they are being read.
		/// </summary>
		private void RebuildRegexes()
		{
			this.fileIncludes.Clear();
			this.directoryIncludes.Clear();
			this.traverseIncludes.Clear();
			this.fileExcludes.Clear();
			this.directoryExcludes.Clear();
			this.traverseExcludes.Clear();
			for (int i = 0; i < this.includePatterns.Count; i++)
			{
				this.AddInclude(this.includePatterns[i].Pattern, this.includePatterns[i].Mode, false);
			}
			int index = 0;
			while (index < this.excludePatterns.Count)
			{
				this.AddExclude(this.excludePatterns[index].Pattern, this.excludePatterns[index].Mode, false);
				index++;
			}
		}

		/// <summary>
		/// Tests whether segment occurs as a whole path segment delimited by the primary separator:
		/// equal to the path, at its end, at its start, or in the middle. With '/', segment x is
		/// found in a/x/b and in x, but not in ax/b.
		/// </summary>
		private bool ContainsSegment(string path, string segment)
		{
			int pathLength = path.Length;
			int segmentLength = segment.Length;
			if (pathLength < segmentLength)
			{
				return false;
			}
			bool sameLength = pathLength == segmentLength;
			if (sameLength)
			{
				return path.Equals(segment, StringComparison.Ordinal);
			}
			if (path.EndsWith(this.PrimarySeparator.ToString() + segment, StringComparison.Ordinal))
			{
				return true;
			}
			if (path.StartsWith(segment + this.PrimarySeparator.ToString(), StringComparison.Ordinal))
			{
				return true;
			}
			return path.IndexOf(this.PrimarySeparator.ToString() + segment + this.PrimarySeparator.ToString(), StringComparison.Ordinal) >= 0;
		}

		private string NormalizeWildcards(string pattern)
		{
			return ReplaceAll(pattern, global::bg.ck(35854), global::bg.ck(40598));
		}

		/// <summary>
		/// Maps every secondary separator to the primary one, then collapses doubled primary
		/// separators. With separators '/' and '\', a\\b/c becomes a//b/c and then a/b/c.
		/// </summary>
		private string NormalizeSeparators(string path)
		{
			for (int i = 1; i < this.separators.Length; i++)
			{
				path = path.Replace(this.separators[i], this.PrimarySeparator);
			}
			return ReplaceAll(path, this.separatorText + this.separatorText, this.separatorText);
		}

		/// <summary>
		/// Repeats Replace until the length stops changing, since a single pass does not reduce a
		/// longer run. Replacing // with /, a///b becomes a//b, then a/b, and a third pass leaves
		/// it unchanged. When oldValue and newValue have equal length, the loop ends after one
		/// pass.
		/// </summary>
		private static string ReplaceAll(string value, string oldValue, string newValue)
		{
			string replaced = value.Replace(oldValue, newValue);
			while (replaced.Length != value.Length)
			{
				value = replaced;
				replaced = value.Replace(oldValue, newValue);
			}
			return value;
		}

		/// <summary>
		/// Any configured separator counts here, not only the primary one.
		/// </summary>
		private bool EndsWithSeparator(string path)
		{
			return path.Length != 0 && Array.IndexOf<char>(this.separators, path[path.Length - 1]) >= 0;
		}

		private bool StartsWithSeparator(string path)
		{
			return path.Length != 0 && Array.IndexOf<char>(this.separators, path[0]) >= 0;
		}

		private bool IsRelative(string path)
		{
			return !this.StartsWithSeparator(path);
		}

		/// <summary>
		/// Exposes the stored patterns read-only to readers, while AddPattern appends through the
		/// protected Items list.
		/// </summary>
		private class PatternCollection : ReadOnlyCollection<global::przdo.PathPatternSet.PatternEntry>
		{
			public PatternCollection() : base(new List<global::przdo.PathPatternSet.PatternEntry>())
			{
			}

			public void AddPattern(string pattern, Rebex.IO.TraversalMode mode)
			{
				base.Items.Add(new global::przdo.PathPatternSet.PatternEntry(pattern, mode));
			}
		}

		private class PatternEntry
		{
			public string Pattern
			{
				get
				{
					return this.pattern;
				}
			}

			public Rebex.IO.TraversalMode Mode
			{
				get
				{
					return this.mode;
				}
			}

			/// <summary>
			/// Entries are equal when both Mode and Pattern are equal. This is consistent with
			/// GetHashCode, which combines the pattern's hash with the mode value.
			/// </summary>
			public override bool Equals(object obj)
			{
				bool isNull = obj == null;
				if (isNull)
				{
					throw new ArgumentNullException(global::bg.ck(35890), global::bg.ck(35894));
				}
				PathPatternSet.PatternEntry other = obj as PathPatternSet.PatternEntry;
				bool wrongType = other == null;
				if (wrongType)
				{
					throw new ArgumentException(global::bg.ck(35890), global::bg.ck(35887));
				}
				bool sameMode = object.Equals(this.Mode, other.Mode);
				return sameMode && object.Equals(this.Pattern, other.Pattern);
			}

			public override int GetHashCode()
			{
				return this.pattern.GetHashCode() ^ (int)this.mode;
			}

			internal PatternEntry(string pattern, Rebex.IO.TraversalMode mode)
			{
				this.pattern = pattern;
				this.mode = mode;
			}

			public override string ToString()
			{
				return global::przdo.roihn.ozcij(global::bg.ck(36039), this.pattern, this.mode);
			}

			private string pattern;

			private Rebex.IO.TraversalMode mode;
		}
	}
}
