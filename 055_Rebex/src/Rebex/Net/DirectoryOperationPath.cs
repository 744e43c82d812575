/*
 * Wraps one or more source paths in DirectoryOperationPath entries and records whether the
 * transfer is a put or a get. Call SetUsageType before GetSourcePath or GetTargetPath when the
 * transfer is a put, because _putFile defaults to false. For a put, those two accessors swap the
 * stored fields, so an entry's TargetPath is read as the source and its SourcePath as the target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Rebex.Net
{
	// Holds source and target paths used for getting files using
	// DirectoryOperation.BeginGetFiles method.
	internal class DirectoryOperationPath
	{
		public string SourcePath;
		public string TargetPath;
		public Regex NameFilter;

		public bool CreateRoot;

		public DirectoryOperationPath(string sourcePath)
		{
			SourcePath = sourcePath;
		}
	}

	// Holds tagging collection data for DirectoryOperation internal use.
	internal class DirectoryTransferPathCollection : IEnumerable<DirectoryOperationPath>
	{
		// used for differ between put and get file operations
		private bool _putFile;
		/// <summary>
		/// Collection-wide target, separate from each entry's own TargetPath field; SetUsageType or
		/// the TargetPath setter assigns it.
		/// </summary>
		private string _targetPath;

		// backing collection
		private List<DirectoryOperationPath> _collection = new List<DirectoryOperationPath>();

		public DirectoryTransferPathCollection(string sourcePath)
		{
			_collection.Add(new DirectoryOperationPath(sourcePath));
		}

		/// <summary>
		/// Each string becomes its own entry, in enumeration order; duplicates are kept, and an
		/// empty sequence leaves Count at 0.
		/// </summary>
		public DirectoryTransferPathCollection(IEnumerable<string> collection)
		{
			foreach(string p in collection) {
				_collection.Add(new DirectoryOperationPath(p));
			}
		}

		public bool IsPutOperation
		{
			get { return _putFile; }
		}

		public string TargetPath
		{
			get { return _targetPath; }
			set { _targetPath = value; }
		}

		public int Count
		{
			get { return _collection.Count; }
		}

		public DirectoryOperationPath this[int Index]
		{
			get { return _collection[Index]; }
		}

		public void SetUsageType(bool putFile, string targetPath)
		{
			_putFile = putFile;
			_targetPath = targetPath;
		}

		internal string GetSourcePath(int Index)
		{
			if(!_putFile) {
				return _collection[Index].SourcePath;
			} else {
				// Put reverses the roles, so the entry's TargetPath field serves as the source
				// side.
				return _collection[Index].TargetPath;
			}
		}

		internal string GetTargetPath(int Index)
		{
			if(!_putFile) {
				return _collection[Index].TargetPath;
			} else {
				// Mirror of GetSourcePath: for a put, the entry's SourcePath field is the
				// destination.
				return _collection[Index].SourcePath;
			}
		}
		#region IEnumerable Members
		IEnumerator<DirectoryOperationPath> IEnumerable<DirectoryOperationPath>.GetEnumerator()
		{
			// List<T>.Enumerator is a struct, so this cast boxes a copy, which then works as the
			// interface enumerator.
			return _collection.GetEnumerator() as IEnumerator<DirectoryOperationPath>;
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return _collection.GetEnumerator() as IEnumerator;
		}
		#endregion IEnumerable Members
	}
}
