using System;
using Rebex.IO;

namespace Rebex
{
	/// <summary>
	/// Describes an acquired item <see cref='GJB.iItem'/> and its entry path.
	/// </summary>
	internal class GJB
	{
		/// <summary>
		/// U+FFFF is a Unicode noncharacter and is not expected in real paths, so it can mark the
		/// end of OriginalSource.
		/// </summary>
		const char DefaultSlashDebt = '\uFFFF';
		
		private DJB customItemReferer;
		
		private FJB iItem;
		
		private string iEntryPath;
		
		private string iOriginalSource;

		public bool iNeedAdd;
		public bool iNeedRemove;
		public bool iNeedReplace;

		/// <summary>
		/// Level of folder in archive entry tree.
		/// </summary>
		public int iEntryLevel;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="traverseReferer">Referer used by the <see cref="Match"/> method.</param>
		/// <param name="originalSource"></param>
		public GJB(Rebex.FJB item, DJB traverseReferer, string originalSource)
		{
			this.iItem = item;
			this.customItemReferer = traverseReferer;
			this.iOriginalSource = originalSource;
		}

		#region public Properties

		/// <summary>
		/// Gets actual <see cref="Item"/> values.
		/// </summary>
		public Rebex.FJB Item
		{
			get { return this.iItem; }
		}
		
		/// <summary>
		/// Gets the <see cref="DJB"/> used for matching the item.
		/// </summary>
		public DJB Referer
		{
			get { return this.customItemReferer; }
		}
		
		/// <summary>
		/// Gets native system path for the <see cref="Item"/>.
		/// </summary>
		public string Path
		{
			get { return this.iItem.Path; }
		}
		
		/// <summary>
		/// Path of <see cref="Item"/> inside the archive.
		/// </summary>
		public string EntryPath
		{
			get { return this.iEntryPath; }
			set { this.iEntryPath = value; }
		}
		
		/// <summary>
		/// Original source path of the item.
		/// </summary>
		public string OriginalSource 
		{
			get { return this.iOriginalSource; }
		}
		
		#endregion
		
		/// <summary>
		/// Matches the wrapped item's path, not EntryPath or OriginalSource.
		/// </summary>
		public bool Match(char[] separators, Rebex.IO.FileSetMatchMode matchMode)
		{
			return this.customItemReferer.Match(this.iItem.Path, separators, matchMode);
		}
		
		public void PrepareItem(FJB itemToPrepare) 
		{
			this.iItem = itemToPrepare;
			
			if (itemToPrepare.IsLink)
			{
				// Only the first source is kept; an already set original source is not
				// overwritten.
				if (this.iOriginalSource == null) this.iOriginalSource = itemToPrepare.Path;
			}
		}
		
		/// <summary>
		/// Removes trailing separators from the original source and appends the debt char. It is used for correct matching.
		/// </summary>
		/// <param name="separators">Separators used for matching filters. All these chars are trimmed from the end.</param>
		public void UpdateEntryPathDebt(char[] separators)
		{
			// Throws NullReferenceException when no original source was given.
			this.iOriginalSource = this.iOriginalSource.TrimEnd(separators);
			// The marker is appended once. TrimEnd keeps it because it is not a separator, so a
			// repeated call sees it last. E.g. "a/b/" becomes "a/b" plus U+FFFF.
			if (this.iOriginalSource.Length == 0 || this.iOriginalSource[this.iOriginalSource.Length - 1] != DefaultSlashDebt)
			{
				this.iOriginalSource += DefaultSlashDebt;
			}
		}

		/// <summary>
		/// Determines whether the original source repeats its last path part as a link loop.
		/// </summary>
		/// <param name="separators">Separators used for matching filters.</param>
		/// <returns></returns>
		public bool UpdateEntryPathLink(char[] separators)
		{
			// E.g. "r/a/b/a/b/a" split at 10 gives entryBase "a", linkStub "a/b/" and parentHost
			// "r/a/b/", whose tail from "a" is also "a/b/", so the result is true.
			int entryBaseIndex = FLB.A(iOriginalSource, separators);

			if (entryBaseIndex <= 0)
			{
				return false;
			}

			string entryBase = this.iOriginalSource.Substring(entryBaseIndex);
			string sourceDirectoryStub = this.iOriginalSource.Substring(0, entryBaseIndex);

			int linkStartIndex = sourceDirectoryStub.LastIndexOf(entryBase, StringComparison.Ordinal);

			// False also when the last part reappears only at position 0 or not at all; all
			// searches are ordinal.
			if (linkStartIndex <= 0)
			{
				return false;
			}

			string linkStub = sourceDirectoryStub.Substring(linkStartIndex);

			string parentHost = sourceDirectoryStub.Substring(0, linkStartIndex);

			int linkBaseIndex = parentHost.LastIndexOf(entryBase, StringComparison.Ordinal);

			if (linkBaseIndex < 0)
			{
				return false;
			}

			string prefix = parentHost.Substring(linkBaseIndex);

			return linkStub == prefix;
		}
		
		public override string ToString()
		{
			return this.iItem.Path;
		}
	}
}
