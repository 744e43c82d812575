/*
 * Wraps another stream and forwards the standard Stream members to it, flushing the inner stream
 * after Seek, Position changes and SetLength. It adds helpers that read exactly a given count and
 * that move a byte range within the stream through a shared 1 MiB buffer in D. SetLength has a
 * fallback that shrinks a FileStream by rebuilding the file when the inner stream refuses. On
 * dispose, the inner stream is closed unless C asks to leave it open.
 */
using System;
using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Stream proxy - wrapper stream class that is able to forward all calls made to the stream in a transparent way to another class to read/write on the wrapped stream.
	/// </summary>
	internal class VLB : Stream
	{
		/// <summary>
		/// Buffer size used by the copy and truncate helpers.
		/// </summary>
		private const int A = 1048576;
		protected Stream B;
		protected readonly bool C;
		protected byte[] D;
		public VLB(Stream A, bool B)
		{
			if (A == null)
				throw new ArgumentNullException(global::A.IOB.B(12521), global::A.IOB.B(12534));
			this.B = A;
			this.C = B;
		}
		public Stream V
		{
			get { return this.B; }
		}
		public virtual long T
		{
			get { return this.Length - this.Position; }
		}
		public virtual bool U(byte[] A, int B, int C)
		{
			// B + D − C is the offset just after the bytes already read. Returns false if the
			// stream ends before C bytes arrive.
			int D = C;
			while (C > 0)
			{
				int E = this.Read(A, B + D - C, C);
				if (E <= 0)
				{
					return false;
				}
				C -= E;
			}
			return true;
		}
		protected void W(int A)
		{
			W(D, 0, A);
		}
		protected void W(byte[] A, int B, int C)
		{
			if (!this.U(A, B, C))
				throw new EndOfStreamException(global::A.IOB.B(12394));
		}
		/// <summary>
		/// Copies E bytes from position C to position D within this stream, calling a.N with B and
		/// each chunk's length. When the source lies before an overlapping destination, AB copies
		/// from the end backward so unread source bytes are not overwritten; other cases copy
		/// forward, and C == D does nothing. For example, C = 0, D = 10, E = 2 MiB overlaps and is
		/// copied backward.
		/// </summary>
		public void Z<A>(ULB<A> a, A B, long C, long D, long E) where A : System.EventArgs
		{
			if(E == 0)
			{
				return;
			}
			if (this.D == null || this.D.Length < VLB.A)
			{
				this.D = new byte[VLB.A];
			}
			if (C < D)
			{
				if (C + E <= D)
				{
					this.BB<A>(a, B, C, D, E);
				}
				else
				{
					this.AB<A>(a, B, C, D, E);
				}
			}
			else
			{
				if (C > D)
				{
					this.BB<A>(a, B, C, D, E);
				}
			}
		}
		private void AB<A>(ULB<A> a, A B, long C, long D, long E) where A : System.EventArgs
		{
			do
			{
				// Chunks are taken from the end: with E = 2 MiB, the first chunk covers source
				// bytes 1 MiB to 2 MiB.
				int F = (E < (long)this.D.Length) ? ((int)E) : this.D.Length;
				E -= F;
				long G = this.Seek(C + E, System.IO.SeekOrigin.Begin);
				W(F);
				long H = this.Seek(D + E, System.IO.SeekOrigin.Begin);
				this.Write(this.D, 0, F);
				if (a != null)
				{
					a.N(B, F);
				}
			} while (E > 0);
		}
		private void BB<A>(ULB<A> a, A B, long C, long D, long E) where A : System.EventArgs
		{
			long F = 0;
			do
			{
				int G = ((E - F) < (long)this.D.Length) ? ((int)(E - F)) : this.D.Length;
				long H = this.Seek(C + F, System.IO.SeekOrigin.Begin);
				W(G);
				long I = this.Seek(D + F, System.IO.SeekOrigin.Begin);
				this.Write(this.D, 0, G);
				F += G;
				if (a != null)
				{
					a.N(B, G);
				}
			} while (F < E);
		}
		#region Inherited Stream members
		public override bool CanRead
		{
			get { return this.B.CanRead; }
		}
		public override bool CanSeek
		{
			get { return this.B.CanSeek; }
		}
		public override bool CanWrite
		{
			get { return this.B.CanWrite; }
		}
		public override void Flush()
		{
			this.B.Flush();
		}
		public override long Length
		{
			get { return this.B.Length; }
		}
		public override long Position
		{
			get { return this.B.Position; }
			// The inner stream is flushed right after it moves.
			set
			{
				this.B.Position = value;
				this.B.Flush();
			}
		}
		public override int Read(byte[] buffer, int offset, int count)
		{
			return this.B.Read(buffer, offset, count);
		}
		public override long Seek(long offset, SeekOrigin origin)
		{
			offset = this.B.Seek(offset, origin);
			this.B.Flush();
			return offset;
		}
		public override void SetLength(long value)
		{
			try
			{
				if (this.B.Length != value)
				{
					this.B.SetLength(value);
				}
			}
			catch (NotSupportedException)
			{
				// When the inner stream rejects SetLength and is a FileStream being shrunk, the
				// file is rebuilt. The first value bytes are copied to a new file, the files are
				// swapped by renaming, and the reopened stream's fields are exchanged with A, so
				// the caller's FileStream object now refers to the new file.
				if (this.B is FileStream)
				{
					FileStream A = (FileStream)this.B;
					if (value < A.Length)
					{
						long B = A.Position > value ? value : A.Position;
						string C = A.Name;
						string D = string.Format(global::A.IOB.B(12483), C, Guid.NewGuid()), E = string.Format(global::A.IOB.B(12483), C, Guid.NewGuid());
						try
						{
							FileShare F = FileShare.None;
							// Probes whether the file can be opened for reading or writing next to
							// the existing handle, so that the new file is reopened with the same
							// sharing.
							try
							{
								using (FileStream A1 = File.Open(C, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
								{
									F |= FileShare.Read;
								}
							}
							catch (UnauthorizedAccessException) { }
							catch (IOException) { }
							try
							{
								using (FileStream B1 = File.Open(C, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
								{
									F |= FileShare.Write;
								}
							}
							catch (UnauthorizedAccessException) { }
							catch (IOException) { }
							using (FileStream C1 = File.Open(D, FileMode.Create))
							{
								if (this.D == null || this.D.Length < VLB.A)
								{
									this.D = new byte[VLB.A];
								}
								A.Position = 0;
								A.Flush();
								while (value > 0)
								{
									int D1 = (value < this.D.Length) ? ((int)value) : this.D.Length;
									D1 = A.Read(this.D, 0, D1);
									C1.Write(this.D, 0, D1);
									value -= D1;
								}
							}
							// Invokes a non-public FileStream instance method on A with the
							// argument true before the files are renamed.
							typeof(System.IO.FileStream).GetMethod(global::A.IOB.B(12506), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(A, new object[] { true });
							File.Move(C, E);
							File.Move(D, C);
							File.Delete(E);
							using (FileStream E1 = File.Open(C, FileMode.Open, FileAccess.ReadWrite, F))
							{
								// Swapping every instance field moves the new handle into A; E1
								// receives A's old state and is disposed by the using block.
								foreach (System.Reflection.FieldInfo F1 in typeof(FileStream).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
								{
									object F2 = F1.GetValue(A);
									F1.SetValue(A, F1.GetValue(E1));
									F1.SetValue(E1, F2);
								}
							}
							// The position is restored, clamped to the new length.
							A.Position = B;
							A.Flush();
							return;
						}
						catch
						{
							// On failure, the original file is moved back from E if its name is
							// free, and the temporary files are removed. The NotSupportedException
							// is then rethrown.
							if (File.Exists(E))
							{
								if (!File.Exists(C))
								{
									File.Move(E, C);
								}
								File.Delete(E);
							}
							if (File.Exists(D))
							{
								File.Delete(D);
							}
						}
					}
				}
				throw;
			}
			this.B.Flush();
		}
		public override void Write(byte[] buffer, int offset, int count)
		{
			this.B.Write(buffer, offset, count);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.C)
				{
					// stream is not supposed to be disposed, let someone else manage it - return to null stream
					this.B = Stream.Null;
				}
				else
				{
					this.B.Close();
				}
			}
		}
		#endregion
	}
}
