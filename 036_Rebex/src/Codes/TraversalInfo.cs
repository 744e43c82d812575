namespace Codes
{
	using System;
	using System.IO;
	using Rebex.IO;

	/// <summary> Represents the traversal state of an item within a FileSet.
	///  </summary>
	internal class TraversalInfo
	{
		/// <summary> Represents the character marking the end of the search path. </summary>
		private const char EndMarker = '\uFFFF';

		// FileSet that matches the item
		private TransferSourceBase fileSet;

		// source item that matches the item
		private TransferItemInfo item;

		// search path
		private string alias;

		// search path with mark
		private string markedPath;

		public bool IsSelected;

		public bool IsExcluded;

		public bool IsFinal;

		public int Depth;

		/// <summary> Gets the <see cref="TransferItemInfo"> source item</see> that matches current state. </summary>
		public TransferItemInfo Item
		{
			get { return this.item; }
		}

		/// <summary> Gets the <see cref="TransferSourceBase"> FileSet</see> containing current state. </summary>
		public TransferSourceBase FileSet
		{
			get { return this.fileSet; }
		}

		/// <summary> Gets the absolute path of the source item. </summary>
		public string ItemPath
		{
			get { return this.item.Path; }
		}

		/// <summary> Gets the search path. </summary>
		public string Alias
		{
			get { return this.alias; }
			set { this.alias = value; }
		}

		/// <summary> Gets the search path with mark at the beginning of the difference between this state and its
		///  parent state. </summary>
		public string MarkedPath
		{
			get { return this.markedPath; }
		}

		/// <summary> Creates a new instance with matched item, belonging FileSet, and marked search path. </summa
		/// ry>
		public TraversalInfo(TransferItemInfo item, TransferSourceBase fileSet, string markedPath)
		{
			this.item = item;
			this.fileSet = fileSet;
			this.markedPath = markedPath;
		}

		/// <summary> Determines whether the <see cref="Item">item</see> path relative to the FileSet matches its pattern. </summary>
		public bool MatchesPattern(char[] separators, FileSetMatchMode mode)
		{
			// Only the length of xZWip is cut off; the prefix itself is not compared. Example:
			// "/data" and "/data/a/b.txt" give "a/b.txt". An item path no longer than xZWip is
			// matched as ".".
			string relativePath = item.Path.Length <= fileSet.xZWip.Length ? "." : item.Path.Substring(fileSet.xZWip.Length).TrimStart(separators);

			return fileSet.ash.IsMatch(relativePath, mode);
		}

		/// <summary> Changes the source item that matches the state and updates the state if new item is a soft l
		/// ink. </summary>
		public void SetItem(TransferItemInfo newItem)
		{
			// new item
			this.item = newItem;

			// test for soft link
			if (newItem.IsLink && this.markedPath == null)
			{
				this.markedPath = newItem.Path;
			}
		}

		/// <summary> Trims trailing separators from the marked path and appends the end marker. </summary>
		public void AppendEndMarker(char[] separators)
		{
			this.markedPath = this.markedPath.TrimEnd(separators);

			// The marker is added at most once, so repeated calls leave a single marker.
			if (this.markedPath.Length == 0 || this.markedPath[this.markedPath.Length - 1] != EndMarker)
			{
				this.markedPath += EndMarker;
			}
		}

		/// <summary> Indicates whether the last part of the marked path is repeated twice before it. </summary>
		public bool HasRepeatedSuffix(char[] separators)
		{
			// The tail from this offset is searched for in the part before it. An offset of zero
			// or less leaves no earlier part to search.
			int offset = PathIndexFinder.Kv2sLZ(this.markedPath, separators);

			// not an ancestor
			if (offset <= 0)
			{
				return false;
			}

			string rootPath = this.markedPath.Substring(offset);

			string s1 = this.markedPath.Substring(0, offset);

			int r1 = s1.LastIndexOf(rootPath, StringComparison.Ordinal);

			// A match at index 0 is rejected as well, because a second occurrence must still fit
			// before it.
			if (r1 <= 0)
			{
				return false;
			}

			string s2 = s1.Substring(r1);

			string s3 = s1.Substring(0, r1);

			int r2 = s3.LastIndexOf(rootPath, StringComparison.Ordinal);

			if (r2 < 0)
			{
				return false;
			}

			string s4 = s3.Substring(r2);

			// both items should be the same
			return s2 == s4;
		}

		/// <summary> Gets the path of this state. </summary>
		public override string ToString()
		{
			return item.Path;
		}
	}
}
