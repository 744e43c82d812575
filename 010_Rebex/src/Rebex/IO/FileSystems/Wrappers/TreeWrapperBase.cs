/*
 * Exposes item-level notifications (archive format detection, initialization, attribute and time
 * changes, file listing, item type errors) as events whose handlers are stored in delegate fields.
 * Each accessor passes its backing field by reference to AddHandler or RemoveHandler. These
 * helpers update the field with an atomic compare-and-swap loop, so concurrent subscribe and
 * unsubscribe calls cannot overwrite each other's changes.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Rebex;
using Rebex.IO;

namespace Rebex.IO.FileSystems.Wrappers
{

	internal abstract partial class TreeWrapperBase :
		FileSystemWrapperBase
	{
		public event EventHandler<ValueEventArgs<Tuple<TreeItem, long>>> ArchiveFormatDetected
		{
			add { AddHandler(ref nfqca, value); }
			remove { RemoveHandler(ref nfqca, value); }
		}

		public event EventHandler<ValueEventArgs<Tuple<TreeItem, long>>> Initializing
		{
			add { AddHandler(ref gbilo, value); }
			remove { RemoveHandler(ref gbilo, value); }
		}

		public event EventHandler<EventArgs<TreeItem>> Initialized
		{
			add { AddHandler(ref mmhlc, value); }
			remove { RemoveHandler(ref mmhlc, value); }
		}

		public event EventHandler<ValueEventArgs<Tuple<TreeItem, TreeItemAttributes>>> AttributesChanging
		{
			add { AddHandler(ref shnvw, value); }
			remove { RemoveHandler(ref shnvw, value); }
		}

		public event EventHandler<ValueEventArgs<Tuple<TreeItem, TreeItemAttributes>>> AttributesChanged
		{
			add { AddHandler(ref qblkk, value); }
			remove { RemoveHandler(ref qblkk, value); }
		}

		public event EventHandler<EventArgs<TreeItem>> AttributesChange_Error
		{
			add { AddHandler(ref qotck, value); }
			remove { RemoveHandler(ref qotck, value); }
		}

		public event EventHandler<ValueEventArgs<Tuple<TreeItem, TreeItemTimes>>> TimeChanging
		{
			add { AddHandler(ref boolx, value); }
			remove { RemoveHandler(ref boolx, value); }
		}

		public event EventHandler<ValueEventArgs<Tuple<TreeItem, TreeItemTimes>>> TimeChanged
		{
			add { AddHandler(ref ibjxa, value); }
			remove { RemoveHandler(ref ibjxa, value); }
		}

		public event EventHandler<EventArgs<TreeItem>> TimeChange_Error
		{
			add { AddHandler(ref efany, value); }
			remove { RemoveHandler(ref efany, value); }
		}

		public event EventHandler<ValueEventArgs<Tuple<TreeItem, ItemList, IEnumerable<TreeItem>>>> FilesListGetting
		{
			add { AddHandler(ref zueok, value); }
			remove { RemoveHandler(ref zueok, value); }
		}

		public event EventHandler<ValueEventArgs<Tuple<TreeItem, ItemList, IEnumerable<TreeItem>>>> FilesListed
		{
			add { AddHandler(ref kmjot, value); }
			remove { RemoveHandler(ref kmjot, value); }
		}

		public event EventHandler<EventArgs<Tuple<TreeItem, TreeItemType>>> GetTreeItemType_Error
		{
			add { AddHandler(ref yymxo, value); }
			remove { RemoveHandler(ref yymxo, value); }
		}

		/// <summary>
		/// Reads the field once, then retries until the exchange finds that snapshot unchanged. On
		/// a mismatch, another thread has stored a new delegate; CompareExchange returns it, and it
		/// becomes the base for the next attempt.
		/// </summary>
		static void AddHandler<T>(ref T field, T value) where T : Delegate
		{
			T current = field;
			T previous;

			do
			{
				previous = current;
				// Delegate.Combine with a null snapshot yields value itself, so the first
				// subscriber needs no special case.
				current = Interlocked.CompareExchange(ref field, (T)Delegate.Combine(previous, value), previous);
			}
			while (!ReferenceEquals(current, previous));
		}

		/// <summary>
		/// Mirrors AddHandler using Delegate.Remove. Removing a handler that was never added leaves
		/// the list unchanged, and removing the last one stores null.
		/// </summary>
		static void RemoveHandler<T>(ref T field, T value) where T : Delegate
		{
			T current = field;
			T previous;

			do
			{
				previous = current;
				// Delegate.Remove drops only the last matching occurrence, so a handler added
				// twice stays subscribed once after one removal.
				current = Interlocked.CompareExchange(ref field, (T)Delegate.Remove(previous, value), previous);
			}
			while (!ReferenceEquals(current, previous));
		}
	}
}
