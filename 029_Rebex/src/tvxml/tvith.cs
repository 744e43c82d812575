/*
 * Exchanges one agent message with Pageant per pabrr and hgacl pair. ecvvd finds the window and
 * creates a named mapping. pabrr writes the request into the mapping and sends WM_COPYDATA
 * carrying the mapping name, and hgacl reads the reply from the same view, so the calls must come
 * in that order. wwkfp releases the unmanaged memory and the mapping.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace tvxml
{
	/// <summary>
	/// Agent draterior for Pageant: the request goes through a named shared mapping and a
	/// WM_COPYDATA message.
	/// </summary>
	internal struct tvith : jeddj, IDisposable
	{
		private const string fcmar = "Unable to find Pageant window.";

		private const string ijxpm = "PageantRequest{0:x8}";
		private const string bgevd = "Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.";

		private MemoryMappedFile file_;
		private string file_name_;

		private IntPtr pointer_;
		private MemoryMappedViewStream view_stream_;

		private IntPtr h_wnd_;
		private IntPtr ptr_;


		public void Dispose()
		{
			wwkfp();
		}

		public void ecvvd(adwzr _, int rxbuffsize)
		{
			h_wnd_ = NativeMethods.FindWindowW("Pageant", "Pageant");
			if (h_wnd_ == IntPtr.Zero)
				throw new svfwb(fcmar);

			var thread_id = NativeMethods.GetCurrentThreadId();
			// The mapping name includes the current thread id, so concurrent drateriors on one
			// thread would collide.
			this.file_name_ = string.Format(ijxpm, thread_id);
			file_ = MemoryMappedFile.CreateNew(this.file_name_, NativeMethods.MAPPING_SIZE, MemoryMappedFileAccess.ReadWrite);
		}

		public void wwkfp()
		{
			if (pointer_ != IntPtr.Zero)
			{
				// Zeroes the ANSI copy of the name before freeing it.
				Marshal.ZeroFreeGlobalAllocAnsi(pointer_);
				pointer_ = IntPtr.Zero;
			}

			if (ptr_ != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(ptr_);
				ptr_ = IntPtr.Zero;
			}

			if (view_stream_ is not null)
			{
				view_stream_.Dispose();
				view_stream_ = null;
			}

			if (file_ is not null)
			{
				file_.Dispose();
				file_ = null;
			}
		}

		public int pabrr(mepqk<byte> span)
		{
			NativeMethods.COPYDATASTRUCT_PTRAN copy_data;

			pointer_ = Marshal.StringToHGlobalAnsi(this.file_name_);
			copy_data.dwData = new UIntPtr(NativeMethods.AGENT_COPYDATA_ID);
			copy_data.lpData = pointer_;
			// Counts the terminating zero: 'PageantRequest' plus 8 hex digits is 22 chars, so 23
			// bytes.
			copy_data.cbData = this.file_name_.Length + 1;

			ptr_ = Marshal.AllocHGlobal(NativeMethods.COPYDATASTRUCT_SIZE);
			Marshal.StructureToPtr(copy_data, ptr_, false);

			view_stream_ = file_.CreateViewStream(0L, NativeMethods.MAPPING_SIZE);
			view_stream_.Write(span.whulm, span.fqmna, span.nmlyf);
			// Rewinding lets hgacl read from offset 0, over the same bytes the request occupied.
			view_stream_.Position = 0L;

			// SendMessageW returns after the window has handled the message; a result of zero or
			// less counts as failure.
			if (NativeMethods.SendMessageW(h_wnd_, NativeMethods.WM_COPYDATA, IntPtr.Zero, ptr_).ToInt64() <= 0)
				throw new svfwb(bgevd);

			return span.nmlyf;
		}

		public int hgacl(mepqk<byte> span)
		{
			return view_stream_.Read(span.whulm, span.fqmna, span.nmlyf);
		}
	}
}
