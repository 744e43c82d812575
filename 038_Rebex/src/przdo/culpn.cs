/*
 * Keeps file system items in order with a lookup by path, and provides a base stream that splits
 * written bytes into lines. FileItemCollection keeps a list and a dictionary in step: every add or
 * insert checks the path against the dictionary, and every removal drops the entry from both.
 * Searches turn a pattern into a regular expression and test each item, while sorting reorders
 * only the list. LineWriterStream buffers bytes until CR LF, LF or the length limit ends a piece
 * and hands each piece to OnLine. A CR at the end of one Write is carried over, so a pair split
 * across calls is still recognised.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using ffmtn = Rebex.IO.FileSystemItem;
namespace przdo
{
	class FileItemCollection : ICollection<ffmtn>, IEnumerable<ffmtn>
	{
		[NonSerialized]
		public readonly vksem Client;
		[NonSerialized]
		private Dictionary<string, ffmtn> itemsByPath;
		private readonly List<ffmtn> items;
		private bool matchByName;
		public FileItemCollection(vksem client)
		{
			if (client == null)
				throw new ArgumentNullException("client");
			this.Client = client;
			this.itemsByPath = new Dictionary<string, ffmtn>();
			this.items = new List<ffmtn>();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
		public IEnumerator<ffmtn> GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
		/// <summary>
		/// Returns the inner list as a lock object; the collection itself takes no lock.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return this.items;
			}
		}
		public void AddRange(IEnumerable<ffmtn> items)
		{
			if (items == null)
				throw new ArgumentNullException("items");
			foreach (ffmtn item in items)
				Add(item);
		}
		public void Add(ffmtn item)
		{
			if (item != null)
			{
				// Client.moqdd runs before the duplicate check, so it is also called for an item
				// that is then rejected.
				Client.moqdd(item);
				if (this.itemsByPath.ContainsKey(item.Path))
					throw new ArgumentException(
roihn.ihwnc("Collection0", item.Path));
				this.items.Add(item);
				this.itemsByPath.Add(item.Path, item);
			}
			else
				throw new ArgumentNullException("item");
		}
		internal void Insert(int index, ffmtn item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			// index may equal Count, which appends at the end.
			if (index >= 0 && index <= this.items.Count)
				Client.moqdd(item);
			else
				throw khwxb.sirmd(
"index",
index,
bg.ck(35456));
			if (this.itemsByPath.ContainsKey(item.Path))
				throw new ArgumentException(
roihn.ihwnc("Collection0", item.Path));
			this.items.Insert(index, item);
			this.itemsByPath.Add(item.Path, item);
		}
		public bool Remove(ffmtn item)
		{
			if (item != null)
			{
				// The list removal uses equality. If it fails, the dictionary is left alone even
				// when another item has the same path.
				if (this.items.Remove(item))
				{
					this.itemsByPath.Remove(item.Path);
					return true;
				}
				else
					return false;
			}
			else
				throw new ArgumentNullException("item");
		}
		public bool RemoveByPath(string path)
		{
			ffmtn removed;
			return RemoveByPath(path, out removed);
		}
		public bool RemoveByPath(string path, out ffmtn item)
		{
			if (path == null)
				throw new ArgumentNullException("path", bg.ck(32869));
			// Looks up the stored instance so that exactly it is removed and handed back; on a
			// miss item is null and the result is false.
			if (this.itemsByPath.TryGetValue(path, out item))
				return Remove(item);
			else
				return false;
		}
		public ffmtn RemoveAt(int index)
		{
			if (index >= 0 && index < this.items.Count)
			{
				ffmtn item = this.items[index];
				this.items.RemoveAt(index);
				this.itemsByPath.Remove(item.Path);
				return item;
			}
			else
				throw khwxb.sirmd(
"index",
index,
bg.ck(20859));
		}
		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}
		public ffmtn this[int index]
		{
			get
			{
				return this.items[index];
			}
		}
		public ffmtn this[string path]
		{
			get
			{
				ffmtn result;
				// TryGetValue leaves result null, so an unknown path returns null rather than
				// throwing.
				this.itemsByPath.TryGetValue(path, out result);
				return result;
			}
		}
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		public void Clear()
		{
			this.items.Clear();
			this.itemsByPath.Clear();
		}
		public void CopyTo(ffmtn[] array, int index)
		{
			this.items.CopyTo(array, index);
		}
		public bool Contains(ffmtn item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			// A linear scan by equality, unlike the dictionary lookup in ContainsPath.
			return this.items.Contains(item);
		}
		public bool ContainsPath(string path)
		{
			return this.itemsByPath.ContainsKey(path);
		}
		public long GetTotalSize()
		{
			long total = 0;
			for (int i = 0; i < this.items.Count; i++)
			{
				ffmtn item = this.items[i];
				// Only files add their Length, and an empty collection gives 0.
				if (item.IsFile)
					total += item.Length;
			}
			return total;
		}
		public bool MatchByName
		{
			get
			{
				return this.matchByName;
			}
			set
			{
				this.matchByName = value;
			}
		}
		public string[] GetMatchingPaths(Regex regex)
		{
			if (regex == null)
				throw new ArgumentNullException("regex");
			List<string> matches =
new System.Collections.Generic.List<string>();
			for (int i = 0; i < this.items.Count; i++)
			{
				ffmtn item = this.items[i];
				// MatchByName picks the string to test, Path when true and Name when false, and
				// that same string goes into the result.
				string value = this.MatchByName ? item.Path : item.Name;
				if (regex.Match(value).Success)
					matches.Add(value);
			}
			return matches.ToArray();
		}
		public string[] FindMatches(string pattern, bool caseSensitive)
		{
			if (pattern == null)
				throw new ArgumentNullException("pattern");
			if (pattern.Length == 0)
				throw new
ArgumentException(bg.ck(33507), "pattern");
			// Any of the listed control characters rejects the pattern before xrpcj.tbdem builds
			// the expression with the case flag.
			if (pattern.IndexOfAny(InvalidPatternChars) >= 0)
				throw new
ArgumentException(bg.ck(36031), "pattern");
			Regex regex = xrpcj.tbdem(pattern, caseSensitive);
			return GetMatchingPaths(regex);
		}
		public static readonly char[] InvalidPatternChars = new
char[] { '\0', '\x8', '\x10', '\x11', '\x12', '\x14', '\x15', '\x16', '\x17', '\x18', '\x19' };
		/// <summary>
		/// Case-insensitive by default.
		/// </summary>
		public string[] FindMatches(string pattern)
		{
			return FindMatches(pattern, false);
		}
		public void Sort()
		{
			Sort(null);
		}
		public void Sort(IComparer comparer)
		{
			FileItemCollection.ItemComparer itemComparer = new FileItemCollection.ItemComparer(comparer);
			// Only the list is reordered; the path dictionary needs no change because its keys do
			// not depend on position.
			this.items.Sort(itemComparer);
		}
		public void Sort(int index, int count, IComparer comparer)
		{
			FileItemCollection.ItemComparer itemComparer = new FileItemCollection.ItemComparer(comparer);
			this.items.Sort(index, count, itemComparer);
		}
		private class ItemComparer : IComparer<ffmtn>
		{
			private readonly IComparer comparer;
			public ItemComparer(IComparer comparer)
			{
				this.comparer = comparer;
			}
			public int Compare(ffmtn x, ffmtn y)
			{
				// A null comparer falls back to an ordinal comparison of Path, so "B.txt" sorts
				// before "a.txt" because uppercase letters have lower code values.
				if (this.comparer != null)
					return this.comparer.Compare(x, y);
				else
					return string.Compare(
x.Path,
y.Path,
StringComparison.Ordinal);
			}
		}
	}
	abstract class LineWriterStream : rxelc
	{
		private readonly int maxLineLength;
		private readonly MemoryStream lineBuffer = new System.IO.MemoryStream();
		/// <summary>
		/// Last byte appended, reset to 0 on each flush; Write checks it for a CR left by the
		/// previous call.
		/// </summary>
		private byte lastByte;
		private bool keepLineEndings;
		/// <summary>
		/// Receives count bytes from offset. endOfLine is true when a line break ended the piece,
		/// and the break bytes are then excluded. buffer is the internal MemoryStream array, reused
		/// after the call, so implementations must copy what they keep.
		/// </summary>
		protected abstract void OnLine(byte[] buffer, int offset, int count, bool endOfLine);
		public bool KeepLineEndings
		{
			get
			{
				return this.keepLineEndings;
			}
			set
			{
				this.keepLineEndings = value;
			}
		}
		public int MaxLineLength
		{
			get
			{
				return this.maxLineLength;
			}
		}
		public LineWriterStream(int maxLineLength)
		{
			// Accepts lengths from 74 to 16777216; the parameterless constructor uses 65536.
			if (maxLineLength >= 74 && maxLineLength <= 16777216)
				this.maxLineLength = maxLineLength;
			else
				throw new
ArgumentOutOfRangeException(bg.ck(35496));
		}
		public LineWriterStream() : this(65536)
		{
		}
		private void AppendToLine(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				// With limit 74, 70 buffered bytes and 10 new ones, space is 4: those 4 are
				// written and flushed as a partial piece, then the other 6 start the next piece. A
				// count equal to space also flushes.
				int space = this.maxLineLength - (int)this.lineBuffer.Length;
				int written;
				if (count < space)
				{
					this.lineBuffer.Write(buffer, offset, count);
					offset += count;
					this.lastByte = buffer[offset - 1];
					return;
				}
				else
				{
					this.lineBuffer.Write(buffer, offset, space);
					this.FlushLine(false);
					offset += space;
					written = space;
				}
				count -= written;
			}
		}
		private void FlushLine(bool endOfLine)
		{
			LineWriterStream stream = this;
			// GetBuffer returns the stream's own array uncopied; only the first Length bytes are
			// valid.
			byte[] buffer = this.lineBuffer.GetBuffer();
			int offset = 0;
			int length = (int)this.lineBuffer.Length;
			bool lineEnd = endOfLine;
			stream.OnLine(buffer, offset, length, lineEnd);
			this.lineBuffer.SetLength(0);
			this.lastByte = 0;
		}
		public override void Write(byte[] buffer, int index, int count)
		{
			if (count <= 0)
				return;
			// A CR ending the previous call plus an LF starting this one form a split CR LF pair:
			// the buffered CR is removed and the line ends, whatever KeepLineEndings says.
			if (this.lastByte == '\r' && buffer[index] == '\n')
			{
				this.lineBuffer.SetLength(this.lineBuffer.Length - 1);
				FlushLine(true);
				index++;
				count--;
			}
			int end = index + count;
			int start = index;
			while (start < end)
			{
				int pos = start;
				// Scans for the next CR; bare LFs met on the way end a line inside this loop.
				while (buffer[pos] != '\r')
				{
					if (buffer[pos] == '\n')
					{
						// Without KeepLineEndings the LF is dropped and the line is reported as
						// ended; with it the LF stays in the data and endOfLine is false.
						if (!this.keepLineEndings)
						{
							this.AppendToLine(buffer, start, pos - start);
							this.FlushLine(true);
						}
						else
						{
							this.AppendToLine(buffer, start, pos - start + 1);
							this.FlushLine(false);
						}
						start = pos + 1;
					}
					pos++;
					if (pos >= end)
					{
						this.AppendToLine(buffer, start, end - start);
						return;
					}
				}
				pos++;
				// A CR as the last byte stays buffered, and lastByte holds it for the next Write.
				if (pos == end)
				{
					this.AppendToLine(buffer, start, end - start);
					return;
				}
				if (buffer[pos] == '\n')
				{
					// CR LF: the text before the CR is flushed as an ended line, and both bytes
					// are dropped regardless of KeepLineEndings.
					this.AppendToLine(buffer, start, pos - start - 1);
					this.FlushLine(true);
					start = pos + 1;
					continue;
				}
				if (buffer[pos] == '\r' && !this.keepLineEndings)
				{
					// CR followed by CR without KeepLineEndings: the first CR is dropped and
					// scanning restarts at the second, which may still begin a CR LF pair.
					this.AppendToLine(buffer, start, pos - start - 1);
					start = pos;
					continue;
				}
				// A lone CR is kept as data together with the byte after it, so "a\rb" buffers
				// "a\rb" with no line end.
				this.AppendToLine(buffer, start, pos - start + 1);
				start = pos + 1;
			}
		}
		/// <summary>
		/// Data leaves only through OnLine as pieces complete.
		/// </summary>
		public override void Flush()
		{
		}
		protected override void rgfrx()
		{
			// A buffer holding only a single CR returns early, emitting nothing and leaving the
			// buffer open; otherwise a partial line goes to OnLine with endOfLine false before the
			// buffer is closed.
			if (this.lineBuffer.Length == 1 && this.lineBuffer.GetBuffer()[0] == '\r')
				return;
			if (this.lineBuffer.Length > 0)
				this.FlushLine(false);
			this.lineBuffer.Close();
		}
		/// <summary>
		/// The stream is write-only and unseekable; the members below report that or throw
		/// NotSupportedException.
		/// </summary>
		public override bool CanRead
		{
			get
			{
				return false;
			}
		}
		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}
		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}
		public override long Length
		{
			get
			{
				throw new NotSupportedException();
			}
		}
		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}
		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			throw new NotSupportedException();
		}
		public override void SetLength(long v)
		{
			throw new NotSupportedException();
		}
	}
}
