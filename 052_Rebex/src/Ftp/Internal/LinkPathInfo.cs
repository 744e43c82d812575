using System;

namespace Ftp.Internal
{
	/// <summary>
	/// Item in a directory listing.
	/// </summary>
	internal class LinkPathInfo
	{
		#region constants

		/// <summary>
		/// U+FFFF is a noncharacter, so it is not expected inside real names and can mark link
		/// ends.
		/// </summary>
		private const char ReparsePointMark = '\xFFFF';
		private const string ReparsePointMarkString = "\xFFFF";

		#endregion

		#region private vars

		private string _name;
		private string _path;
		private string _markedPath;
		private bool _isLink;

		#endregion

		#region public properties

		/// <summary>
		/// Gets item name.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets item path.
		/// </summary>
		public string Path
		{
			get { return _path; }
		}

		/// <summary>
		/// Gets item path, possibly marked with a <see cref="ReparsePointMark"/>.
		/// </summary>
		public string MarkedPath
		{
			get { return _markedPath; }
		}

		/// <summary>
		/// Gets whether this item is a link.
		/// </summary>
		public bool IsLink
		{
			get { return _isLink; }
		}

		#endregion

		#region public constructor

		/// <summary>
		/// Creates new instance of <see cref="LinkPathInfo"/>.
		/// </summary>
		public LinkPathInfo(string name, string path, string markedPath, bool isLink)
		{
			this._name = name;
			this._path = path;
			this._markedPath = markedPath;
			this._isLink = isLink;
		}

		#endregion

		#region public methods

		/// <summary>
		/// Makes the marked path end with exactly one link mark after any trailing separators are
		/// removed; calling it twice adds no second mark.
		/// </summary>
		public void TrimMarkedPath(char[] directorySeparatorChars)
		{
			if (_markedPath == null)
			{
				// First call builds the marked path from Path, so Path must not be null then.
				_markedPath = _path.TrimEnd(directorySeparatorChars) + ReparsePointMark;
			}
			else
			{
				_markedPath = _markedPath.TrimEnd(directorySeparatorChars);
				if (!_markedPath.EndsWith(ReparsePointMarkString))
					_markedPath += ReparsePointMark;
			}
		}

		/// <summary>
		/// True when the last segment, separator included, already appears twice earlier with
		/// identical text between occurrences, which indicates a link loop; e.g. "/a/b/a/b/a"
		/// repeats "/a" with "/b" between.
		/// </summary>
		public bool HasRepeatedSuffix(char[] directorySeparatorChars)
		{
			int lastSeparator = _markedPath.LastIndexOfAny(directorySeparatorChars);
			// A separator at index zero means a single top-level segment, which cannot repeat.
			if (lastSeparator <= 0)
				return false;

			// last segment, including its separator
			string ownName = _markedPath.Substring(lastSeparator);

			// find the previous occurrence of the last segment
			string path = _markedPath.Substring(0, lastSeparator);
			int parentSeparator = path.LastIndexOf(ownName);
			// A match at index zero has no room for an earlier occurrence, so no loop is reported.
			if (parentSeparator <= 0)
				return false;

			// find the occurrence before that one
			string possibleParentName = path.Substring(parentSeparator);
			string possibleParentPath = path.Substring(0, parentSeparator);
			int parentParentSeparator = possibleParentPath.LastIndexOf(ownName);
			if (parentParentSeparator < 0)
				return false;

			string correctParentName = possibleParentPath.Substring(parentParentSeparator);
			// Both gaps must match exactly, segment marks included, so only a true repeated cycle
			// counts.
			return possibleParentName == correctParentName;
		}

		#endregion
	}

}
