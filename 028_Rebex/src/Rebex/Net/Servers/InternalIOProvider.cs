/*
 * Wraps another file system with per-user authorization, debug logging and transfer events.
 * Handles from O are wrapped in IAM, which carries the path and byte counters; Unwrap rejects any
 * handle that is not an IAM, reads and writes add to the counters, and closing with notify set
 * turns them into download and upload events. Path operations call Authorize first and log success
 * or failure in a finally, handle operations skip Authorize, and RD, UD and XD pass through
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;
namespace Rebex.Net.Servers
{
	internal class IAM : BPA
	{
		private readonly BPA inner;
		private readonly string path;
		/// <summary>
		/// Bytes written through this handle; together with L it decides whether closing raises the
		/// upload event.
		/// </summary>
		public long U;
		/// <summary>
		/// Bytes read, null until the first read, so a handle never read raises no download event.
		/// </summary>
		public long? B;
		/// <summary>
		/// Set for uploads so closing raises the upload event even when zero bytes were written.
		/// </summary>
		public bool L;
		public IAM(BPA handle, string path, bool isUpload)
			: base()
		{
			inner = handle;
			this.path = path;
			L = isUpload;
		}
		public BPA SD
		{
			get
			{
				return inner;
			}
		}
		public string VD
		{
			get
			{
				return path;
			}
		}
	}
	internal partial class DAM : SPA
	{
		private readonly Core.FileServer server;
		private readonly MPA fileSystem;
		private readonly string protocol;
		private readonly Core.ServerUser user;
		private readonly HZA host;
		private readonly bool showHiddenItems;
		public DAM(Core.FileServer server, MPA fileSystem, string protocol, Core.ServerUser user, HZA host)
			: base()
		{
			this.server = server;
			this.fileSystem = fileSystem;
			this.protocol = protocol;
			this.user = user;
			this.host = host;
			// Captured once at construction for use by every J call.
			showHiddenItems = server.Settings.ShowHiddenItems;
		}
		/// <summary>
		/// Any non-IAM handle, null included since the as cast yields null, throws NPA with QPA.V.
		/// </summary>
		private static BPA Unwrap(BPA handle, out IAM wrapper)
		{
			wrapper = (handle as IAM);
			if (wrapper == null)
			{
				throw new NPA(QPA.V, "Invalid handle.");
			}
			return wrapper.SD;
		}
		private static BPA Unwrap(BPA handle)
		{
			IAM wrapper;
			return Unwrap(handle, out wrapper);
		}
		private static string FormatResult(bool success)
		{
			if (!success)
			{
				return "failure";
			}
			return "success";
		}
		/// <summary>
		/// Raises the server's authorization event with the user, path and operation; a handler
		/// that throws is only logged, and the decision then rests on whatever V holds, throwing
		/// NPA with QPA.M unless it is true.
		/// </summary>
		private void Authorize(string path, FileSystemOperation operation)
		{
			PathAccessAuthorizationEventArgs pathAccessAuthorizationEventArgs = new PathAccessAuthorizationEventArgs(user, path, operation);
			try
			{
				server.KD(pathAccessAuthorizationEventArgs);
			}
			catch (Exception value)
			{
				host.FD(LogLevel.Error, "Error inside custom event handler: {0}.", new object[1]
				{
					value
				});
			}
			if (!pathAccessAuthorizationEventArgs.V)
			{
				throw new NPA(QPA.M, "Access denied.");
			}
		}
		/// <summary>
		/// Handler errors are logged and swallowed so a close still completes.
		/// </summary>
		private void NotifyDownloaded(string path, long bytes)
		{
			FileTransferredEventArgs fileTransferredEventArgs = new FileTransferredEventArgs(user, path, protocol, bytes);
			try
			{
				server.LD(fileTransferredEventArgs);
			}
			catch (Exception value)
			{
				host.FD(LogLevel.Error, "Error inside custom event handler: {0}.", new object[1]
				{
					value
				});
			}
		}
		private void NotifyUploaded(string path, long bytes)
		{
			FileTransferredEventArgs fileTransferredEventArgs = new FileTransferredEventArgs(user, path, protocol, bytes);
			try
			{
				server.GD(fileTransferredEventArgs);
			}
			catch (Exception value)
			{
				host.FD(LogLevel.Error, "Error inside custom event handler: {0}.", new object[1]
				{
					value
				});
			}
		}
		BPA MPA.O(string path, string filter)
		{
			// success is set only after the inner call, so an authorization denial or inner error
			// logs "failure" before the exception propagates.
			bool success = false;
			try
			{
				Authorize(path, FileSystemOperation.List);
				BPA handle = fileSystem.O(path, filter);
				success = true;
				return new IAM(handle, path, false);
			}
			finally
			{
				host.FD(LogLevel.Debug, "Opening directory '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
		}
		void MPA.T(BPA handle)
		{
			CloseHandle(handle, true);
		}
		void SPA.T(BPA handle, bool notify)
		{
			CloseHandle(handle, notify);
		}
		private void CloseHandle(BPA handle, bool notify)
		{
			IAM wrapper;
			// Unwrap runs before the try, so an invalid handle throws without a log line.
			handle = Unwrap(handle, out wrapper);
			string path = wrapper.VD;
			bool success = false;
			try
			{
				fileSystem.T(handle);
				success = true;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Closing file '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
			// If the inner close throws, no event is raised; with notify false none is either. A
			// handle can raise both events, download first.
			if (!notify)
			{
				return;
			}
			if (wrapper.B.HasValue)
			{
				NotifyDownloaded(path, wrapper.B.Value);
			}
			if (wrapper.L || wrapper.U > 0L)
			{
				NotifyUploaded(path, wrapper.U);
			}
		}
		JPA MPA.J(BPA handle)
		{
			// Pulls entries until one lacks the TPA.D bit in C or the inner file system returns
			// null; with showHiddenItems the first entry is returned as is. For D-flagged,
			// D-flagged, plain, the third is returned.
			handle = Unwrap(handle);
			JPA item;
			do
			{
				item = fileSystem.J(handle);
				if (item == null || showHiddenItems)
				{
					break;
				}
			}
			while ((item.C & TPA.D) != 0);
			return item;
		}
		int MPA.Q(BPA handle, byte[] buffer, int offset, int count)
		{
			IAM wrapper;
			handle = Unwrap(handle, out wrapper);
			count = this.fileSystem.Q(handle, buffer, offset, count);
			// Reads of 4096 and then 0 bytes leave B at 4096, while a single 0-byte read still
			// sets B to 0, so a download event of 0 bytes follows on close.
			wrapper.B = wrapper.B.GetValueOrDefault() + count;
			return count;
		}
		void MPA.N(BPA handle, byte[] buffer, int offset, int count)
		{
			IAM wrapper;
			handle = Unwrap(handle, out wrapper);
			this.fileSystem.N(handle, buffer, offset, count);
			// Counted only after the inner write returns, so a failed write adds nothing.
			wrapper.U += count;
		}
		long MPA.Z(BPA handle, StorageSeekOrigin origin, long offset)
		{
			handle = Unwrap(handle);
			return fileSystem.Z(handle, origin, offset);
		}
		void MPA.DD(string path)
		{
			bool success = false;
			try
			{
				Authorize(path, FileSystemOperation.Create);
				fileSystem.DD(path);
				success = true;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Creating directory '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
		}
		void MPA.FD(string path)
		{
			bool success = false;
			try
			{
				Authorize(path, FileSystemOperation.Delete);
				fileSystem.FD(path);
				success = true;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Removing directory '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
		}
		void MPA.AD(string path)
		{
			bool success = false;
			try
			{
				Authorize(path, FileSystemOperation.Delete);
				fileSystem.AD(path);
				success = true;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Deleting file '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
		}
		JPA MPA.MD(string path)
		{
			bool success = false;
			try
			{
				Authorize(path, FileSystemOperation.Read);
				JPA info = fileSystem.MD(path);
				success = true;
				return info;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Getting item info on '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
		}
		void MPA.SD(BPA handle, JPA info)
		{
			IAM wrapper;
			handle = Unwrap(handle, out wrapper);
			string path = wrapper.VD;
			bool success = false;
			try
			{
				fileSystem.SD(handle, info);
				success = true;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Setting item info on '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
		}
		void MPA.SD(string path, JPA info)
		{
			// Authorize runs before the try here, so a denial throws without the debug log line.
			Authorize(path, FileSystemOperation.Write);
			bool success = false;
			try
			{
				fileSystem.SD(path, info);
				success = true;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Setting item info on '{0}': {1}.", new object[2]
				{
					path,
					FormatResult(success)
				});
			}
		}
		void MPA.VD(string path, string newPath)
		{
			bool success = false;
			try
			{
				// The source needs Read and Delete, the target Write and Create; both are checked
				// before the inner rename.
				Authorize(path, FileSystemOperation.Read | FileSystemOperation.Delete);
				Authorize(newPath, FileSystemOperation.Write | FileSystemOperation.Create);
				fileSystem.VD(path, newPath);
				success = true;
			}
			finally
			{
				host.FD(LogLevel.Debug, "Renaming '{0}' to '{1}': {2}.", new object[3]
				{
					path,
					newPath,
					FormatResult(success)
				});
			}
		}
		/// <summary>
		/// These three pass straight through without authorization or logging.
		/// </summary>
		PPA MPA.RD()
		{
			return fileSystem.RD();
		}
		string MPA.UD(string path)
		{
			return fileSystem.UD(path);
		}
		string MPA.XD(string path, string name)
		{
			return fileSystem.XD(path, name);
		}
	}
}
