/*
 * Tracks one item's match against a file set during traversal, with state flags and a marked path
 * that is used to spot repeating path segments.
 */
using System;
using Rebex.IO;

namespace Options
{internal class FileSetMatch
	{
		private const char EndMarker = '\uffff';

		private FileSet fileSet;

		private WrappedItem item;

		private string matchedPath;

		private string markedPath;

		public bool IsMatched;

		public bool IsPruned;

		public bool IsTraversed;

		public int Depth;

		public WrappedItem Item => item;

		public FileSet FileSet => fileSet;

		public string ItemPath => item.Path;

		public string MatchedPath
		{
			get
			{
				return matchedPath;
			}
			set
			{
				matchedPath = value;
			}
		}

		public string MarkedPath => markedPath;

		public FileSetMatch(WrappedItem item, FileSet fileSet, string markedPath)
		{
			this.item = item;
			this.fileSet = fileSet;
			this.markedPath = markedPath;
		}

		public bool MatchesRelativePath(char[] separators, FileSetMatchMode mode)
		{
			// Example: with xZWip "/data" and item path "/data/a/b.txt", the tested text is
			// "a/b.txt"; an item path no longer than xZWip is tested as ".".
			string text = (item.Path.Length <= fileSet.xZWip.Length) ? "." : item.Path.Substring(fileSet.xZWip.Length).TrimStart(separators);
			return fileSet.akk.IsMatch(text, mode);
		}

		public void SetItem(WrappedItem newItem)
		{
			item = newItem;
			// Only the first link met sets the marked path; later items leave it unchanged.
			if (newItem.IsLink && markedPath == null)
			{
				markedPath = newItem.Path;
			}
		}

		public void AppendEndMarker(char[] separators)
		{
			markedPath = markedPath.TrimEnd(separators);
			// 65535 is EndMarker, so repeated calls add the marker only once.
			if (markedPath.Length == 0 || markedPath[markedPath.Length - 1] != 65535)
			{
				markedPath += EndMarker;
			}
		}

		/// <summary>
		/// Example with separator '/': in "/x/b/a/b/a/b" the final segment is "/b", and both
		/// stretches starting at the two earlier "/b" occurrences are "/b/a", so the result is
		/// true; a match at index 0 does not count.
		/// </summary>
		public bool IsDuplicatedSuffix(char[] separators)
		{
			int lastIndex = StringHelper.LastIndexOfAnyChar(markedPath, separators);
			if (lastIndex <= 0)
			{
				return false;
			}
			string suffix = markedPath.Substring(lastIndex);
			string head = markedPath.Substring(0, lastIndex);
			int previousIndex = head.LastIndexOf(suffix, StringComparison.Ordinal);
			if (previousIndex <= 0)
			{
				return false;
			}
			string lastSegment = head.Substring(previousIndex);
			string rest = head.Substring(0, previousIndex);
			int earlierIndex = rest.LastIndexOf(suffix, StringComparison.Ordinal);
			if (earlierIndex < 0)
			{
				return false;
			}
			string earlierSegment = rest.Substring(earlierIndex);
			return lastSegment == earlierSegment;
		}

		public override string ToString()
		{
			return item.Path;
		}
	}
}
