using System;
using System.Threading.Tasks;

using Rebex.IO;
using Rebex.Net.Servers;

namespace tvxml
{
	/// <summary>
	/// Filesystem virtualization provider that authorizes, reports and logs operations of a wrapped provider.
	/// </summary>
	class zcnwm : sxckx, vprgy
	{
		readonly fbijh handlers;
		readonly aeljp sessionFileServer;
		readonly yrddd rootProvider;
		readonly jwfnx request;
		readonly xcecb logger;
		readonly bool includeTemporaryItems;
		readonly FileSystemOperation getInfoOperation;

		/// <summary>
		/// Constructor sets all the necessary variables.
		/// </summary>
		/// <param name="sessionFileServer"> FileServer object for distinguishing different sessions.</param>
		/// <param name="handlers"> Event handler class instance.</param>
		/// <param name="fileProvider"> Useful provider. Could be another virtual provider or FilesystemProvider.</param>
		/// <param name="rootPath"> Rebroot path.</param>
		/// <param name="req"> Reference to FileServerRequest object to be able to get needed authentication information.</param>
		/// <param name="logger">Logger for logging events.</param>
		public zcnwm(fbijh handlers, aeljp sessionFileServer, vprgy fileProvider, string rootPath, jwfnx req, xcecb logger)
		{
			this.handlers = handlers;
			this.sessionFileServer = sessionFileServer;
			this.request = req;
			this.logger = logger;

			// get some info about the provider configuration
			this.includeTemporaryItems = handlers.xopix.sxsuu;
			// Depending on configuration, item-info queries are authorized as Create instead of
			// Read, so handlers can grant or deny them together with creation rights.
			this.getInfoOperation = handlers.xopix.rsblj ? FileSystemOperation.Create : FileSystemOperation.Read;

			// The rebroot wrapper is constructed inside the session context so that anything it
			// touches during setup is attributed to this session.
			using (this.sessionFileServer.icnnm())
			{
				// create rebroot
				this.rootProvider = new yrddd(rootPath, fileProvider);
			}
		}

		// string representation of success/failure result (for logging purposes)
		static string ResultToString(bool success)
		{
			return success ? "success" : "failure";
		}

		// sends Before event and checks authorization
		void Authorize(string virtualPath, FileSystemOperation requestedOperation, FileServerAction fileAction)
		{
			bool approved;

			try
			{
				cbpma eventArgs = this.rootProvider.mqnbu(virtualPath);
				approved = this.handlers.mdssp(this.sessionFileServer, this.request, eventArgs, requestedOperation, fileAction);
			}
			catch (Exception ex)
			{
				this.logger.ijseh(fqkvi.xjiht, "Error inside custom event handler: {0}.", ex);
				approved = false;
			}

			// Denial surfaces as SecurityDenied. Because the caller's try has already started, the
			// finally still logs the operation as a failure.
			if (!approved)
				throw new FilesystemException(FilesystemExceptionStatus.SecurityDenied);
		}

		// sends Changed event
		void OnChanged(string virtualPath, long size, bool closing)
		{
			try
			{
				cbpma eventArgs = this.rootProvider.mqnbu(virtualPath);
				this.handlers.kuhlx(this.sessionFileServer, this.request, eventArgs, size, closing);
			}
			catch (Exception ex)
			{
				this.logger.ijseh(fqkvi.xjiht, "Error inside custom event handler: {0}.", ex);
			}
		}

		// sends Transfer event
		void OnTransfer(string virtualPath, long bytes, bool closing)
		{
			try
			{
				cbpma eventArgs = this.rootProvider.mqnbu(virtualPath);
				this.handlers.dhrnl(this.sessionFileServer, this.request, eventArgs, bytes, closing);
			}
			catch (Exception ex)
			{
				this.logger.ijseh(fqkvi.xjiht, "Error inside custom event handler: {0}.", ex);
			}
		}

		// converts file access/mode values to FileSystemOperation enum
		static void ConvertFileModeAndAccess(
			sxsgi fileMode,
			bcifc fileAccess,
			out FileSystemOperation requestedOperation,
			out bool? expectedMethodResult)
		{
			// FileAccess
			requestedOperation = 0;
			switch (fileAccess)
			{
				case bcifc.ywobi:
					requestedOperation = FileSystemOperation.Read;
					break;
				case bcifc.pitlv:
					requestedOperation = FileSystemOperation.Write;
					break;
				case bcifc.zkmpt:
					requestedOperation = FileSystemOperation.Read | FileSystemOperation.Write;
					break;
			}

			// FileMode
			expectedMethodResult = null;
			switch (fileMode)
			{
				case sxsgi.aalbb:
					requestedOperation |= FileSystemOperation.Create;
					expectedMethodResult = true;
					break;
				case sxsgi.auolk:
					requestedOperation |= FileSystemOperation.Write | FileSystemOperation.Create;
					expectedMethodResult = true;
					break;
				case sxsgi.xna:
					expectedMethodResult = false;
					break;
				case sxsgi.bbxnv:
					requestedOperation |= FileSystemOperation.Create;
					break;
				case sxsgi.dupgh:
					requestedOperation |= FileSystemOperation.Write;
					expectedMethodResult = true;
					break;
			}
		}

		getel vprgy.eorlo(string virtualPath, string searchPattern)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				bool success = false;

				try
				{
					// send Before event, authorize request
					this.Authorize(virtualPath, FileSystemOperation.List, FileServerAction.OpenDirectory);

					// enum directory
					getel snqmh = this.rootProvider.eorlo(virtualPath, searchPattern);
					success = true;

					// return wrapper
					return new DirectoryWrapper(this, snqmh, virtualPath);
				}
				finally
				{
					// log report
					this.logger.atuad(fqkvi.yulrd, "Opening directory '{0}': {1}.", virtualPath, ResultToString(success));
				}
			}
		}

		void vprgy.icdin(string virtualPath)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				bool success = false;

				try
				{
					// send Before event, authorize request
					this.Authorize(virtualPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);

					// create directory
					this.rootProvider.icdin(virtualPath);
					success = true;
				}
				finally
				{
					// log report
					this.logger.atuad(fqkvi.yulrd, "Creating directory '{0}': {1}.", virtualPath, ResultToString(success));
				}
			}
		}

		void vprgy.gexpo(string virtualPath)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				bool success = false;

				try
				{
					// send Before event, authorize request
					this.Authorize(virtualPath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);

					// delete directory
					this.rootProvider.gexpo(virtualPath);
					success = true;
				}
				finally
				{
					// log report
					this.logger.atuad(fqkvi.yulrd, "Removing directory '{0}': {1}.", virtualPath, ResultToString(success));
				}
			}
		}

		void vprgy.xdzvp(string virtualPath)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				bool success = false;

				try
				{
					// send Before event, authorize request
					this.Authorize(virtualPath, FileSystemOperation.Delete, FileServerAction.DeleteFile);

					// delete file
					this.rootProvider.xdzvp(virtualPath);
					success = true;
				}
				finally
				{
					// log report
					this.logger.atuad(fqkvi.yulrd, "Deleting file '{0}': {1}.", virtualPath, ResultToString(success));
				}
			}
		}

		haujl vprgy.emazl(string virtualPath)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				haujl iteminfo = null;
				bool success = false;

				try
				{
					// send Before event, authorize request
					this.Authorize(virtualPath, this.getInfoOperation, FileServerAction.GetItemInfo);

					// get item info
					iteminfo = this.rootProvider.emazl(virtualPath);
					success = true;

					// return item info
					return iteminfo;
				}
				finally
				{
					// A successful call that finds nothing is logged as "not found" instead of
					// "success", so missing items can be told apart from failures.
					string successStr = success && iteminfo == null ? "not found" : ResultToString(success);

					// log report
					this.logger.atuad(fqkvi.yulrd, "Getting item info on '{0}': {1}.", virtualPath, successStr);
				}
			}
		}

		void vprgy.yxxgw(string virtualPath, haujl iteminfo)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				bool success = false;

				try
				{
					// send Before event, authorize request
					this.Authorize(virtualPath, FileSystemOperation.Write, FileServerAction.SetItemInfo);

					// set item info
					this.rootProvider.yxxgw(virtualPath, iteminfo);
					success = true;
				}
				finally
				{
					// log report
					this.logger.atuad(fqkvi.yulrd, "Setting item info on '{0}': {1}.", virtualPath, ResultToString(success));
				}
			}
		}

		void vprgy.duooq(string sourcePath, string destinationPath)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				bool success = false;

				try
				{
					// send Before event, authorize request
					this.Authorize(destinationPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
					this.Authorize(sourcePath, FileSystemOperation.Read, FileServerAction.OpenFile);

					// copy file
					this.rootProvider.duooq(sourcePath, destinationPath);
					success = true;
				}
				finally
				{
					// log report
					this.logger.vqikq(fqkvi.yulrd, "Copying '{0}' to '{1}': {2}.", sourcePath, destinationPath, ResultToString(success));
				}
			}
		}

		void vprgy.mnfbc(string sourcePath, string destinationPath)
		{
			using (this.sessionFileServer.icnnm())
			{
				// report and authorize
				bool success = false;

				try
				{
					// When this flag is off, renames and moves reach the wrapped provider with no
					// Before event and no authorization at all; only the log entry is written.
					if (this.handlers.kopvl)
					{
						// send Before event to all other actions than DeleteFile/DeleteDirectory because providers rely that they are called for given path
						haujl isDirectory = this.rootProvider.emazl(sourcePath);
						if (isDirectory != null && isDirectory.extfw == ItemType.Dir)
						{
							this.Authorize(destinationPath, FileSystemOperation.Create, FileServerAction.CreateDirectory);
							this.Authorize(sourcePath, FileSystemOperation.Delete, FileServerAction.DeleteDirectory);
						}
						else
						{
							// A file move is authorized as write-create at the destination and
							// read-delete at the source. Either denial throws before anything is
							// moved, and the destination is checked first.
							this.Authorize(destinationPath, FileSystemOperation.Write | FileSystemOperation.Create, FileServerAction.OpenFile);
							this.Authorize(sourcePath, FileSystemOperation.Read | FileSystemOperation.Delete, FileServerAction.DeleteFile);
						}
					}

					// rename/move file or directory
					this.rootProvider.mnfbc(sourcePath, destinationPath);
					success = true;
				}
				finally
				{
					// log report
					this.logger.vqikq(fqkvi.yulrd, "Renaming '{0}' to '{1}': {2}.", sourcePath, destinationPath, ResultToString(success));
				}
			}
		}

		gacvg vprgy.iokcd()
		{
			return this.rootProvider.iokcd();
		}

		// enters the session context
		IDisposable EnterSession()
		{
			return this.sessionFileServer.icnnm();
		}

		// writes a log entry
		void Log(fqkvi level, string format, params object[] args)
		{
			this.logger.wkkid(level, format, args);
		}

		/// <summary>
		/// File provider wrapper.
		/// </summary>
		class FileWrapper : ywroz, bpoub
		{
			zcnwm parent;
			readonly ywroz inner; // wrapped provider
			readonly string virtualPath;
			long bytesWritten; // count of bytes written
			long? reportedSize; // reported size
			/// <summary>
			/// Set when the file was opened for creation, so that a new empty file still raises a
			/// Transfer event with 0 bytes.
			/// </summary>
			readonly bool fileCreated; // written somehow (empty file may not set bytesWritten)

			public FileWrapper(
				zcnwm parent,
				ywroz provider,
				string virtualPath,
				bool fileCreated)
			{
				this.parent = parent;
				this.inner = provider;
				this.virtualPath = virtualPath;
				this.fileCreated = fileCreated;
			}

			public long csmmf
			{
				get { return inner.csmmf; }
			}

			public int hkzlw(byte[] buffer, int offset, int count)
			{
				// borrow report file
				using (parent.EnterSession())
				{
						count = inner.hkzlw(buffer, offset, count);
						// reportedSize stays null until the first read, even one of zero bytes, so
						// the Changed event is sent only for files that were read. Example: reads
						// of 4096, 4096 and 100 bytes report 8292.
						reportedSize = reportedSize.GetValueOrDefault() + count;
						return count;
				}
			}

			public void zeqod(byte[] buffer, int offset, int count)
			{
				// borrow report file
				using (parent.EnterSession())
				{
					inner.zeqod(buffer, offset, count);
					// Bytes are counted only after the inner write returns. A write that throws is
					// not counted.
					bytesWritten += count; // count bytes as written
				}
			}

			public long zmtdg(sipvo from, long offset)
			{
				using (parent.EnterSession())
				{
					return inner.zmtdg(from, offset);
				}
			}

			public void oclbh(haujl iteminfo)
			{
				// report
				using (parent.EnterSession())
				{
					bool success = false;

					try
					{
						((bpoub)inner).oclbh(iteminfo);
						success = true;
					}
					finally
					{
						// log report
						parent.Log(fqkvi.yulrd, "Setting item info on '{0}': {1}.", virtualPath, ResultToString(success));
					}
				}
			}

			/// <summary>
			/// The inner close runs first and is logged. Changed and Transfer events follow it
			/// outside the try, so if the close throws, no events are sent.
			/// </summary>
			public void ikshm(bool size_unknown)
			{
				bool success = false;

				try
				{
					// borrow report file
					using (parent.EnterSession())
					{
						((bpoub)inner).ikshm(size_unknown);
					}
					success = true;
				}
				finally
				{
					// log report
					parent.Log(fqkvi.yulrd, "Closing file '{0}': {1}.", virtualPath, ResultToString(success));
				}

				// send Changed event
				if (this.reportedSize != null)
					parent.OnChanged(this.virtualPath, this.reportedSize.Value, !size_unknown);

				// send Transfer event
				if (this.fileCreated || this.bytesWritten > 0)
					parent.OnTransfer(this.virtualPath, this.bytesWritten, !size_unknown);
			}

			public void bkhqo()
			{
				// dispose internal provider (decreases refcount)
				this.inner.bkhqo();
			}
		}

		/// <summary>
		/// Async file provider wrapper.
		/// </summary>
		class AsyncFileWrapper : kypgb, qiuic
		{
			zcnwm parent;
			readonly kypgb inner; // wrapped provider
			readonly string virtualPath;
			long bytesWritten; // count of bytes written
			long? reportedSize; // reported size
			readonly bool fileCreated; // written somehow (empty file may not set bytesWritten)

			public AsyncFileWrapper(
				zcnwm parent,
				kypgb provider,
				string virtualPath,
				bool fileCreated)
			{
				this.parent = parent;
				this.inner = provider;
				this.virtualPath = virtualPath;
				this.fileCreated = fileCreated;
			}

			long kypgb.zmtdg(sipvo from, long offset)
			{
				return this.inner.zmtdg(from, offset);
			}

			/// <summary>
			/// Unlike the sync wrapper, reads and writes here do not enter the session context;
			/// only the events after close do.
			/// </summary>
			public async ValueTask<int> fodxd(byte[] buffer, int offset, int count)
			{
				count = await this.inner.fodxd(buffer, offset, count).ConfigureAwait(false);
				reportedSize = reportedSize.GetValueOrDefault() + count;
				return count;
			}

			public async Task zfqbd(byte[] buffer, int offset, int count)
			{
				await this.inner.zfqbd(buffer, offset, count).ConfigureAwait(false);
				bytesWritten += count; // count bytes as written
			}

			public void oclbh(haujl iteminfo)
			{
				bool success = false;

				try
				{
					((qiuic)this.inner).oclbh(iteminfo);
					success = true;
				}
				finally
				{
					// log report
					this.parent.Log(fqkvi.yulrd, "Setting item info on '{0}': {1}.", this.virtualPath, ResultToString(success));
				}
			}

			public async Task qnxxk(bool size_unknown)
			{
				bool success = false;

				try
				{
					await ((qiuic)this.inner).qnxxk(size_unknown).ConfigureAwait(false);
					success = true;
				}
				finally
				{
					// log report
					this.parent.Log(fqkvi.yulrd, "Closing file '{0}': {1}.", this.virtualPath, ResultToString(success));
				}

				// send Changed event
				if (this.reportedSize != null)
				{
					// OnChanged and OnTransfer run under the session context because, after the
					// awaited close, execution may continue on another thread.
					using (this.parent.EnterSession())
					this.parent.OnChanged(this.virtualPath, this.reportedSize.Value, !size_unknown);
				}

				// send Transfer event
				if (this.fileCreated || this.bytesWritten > 0)
				{
					using (this.parent.EnterSession())
					this.parent.OnTransfer(this.virtualPath, this.bytesWritten, !size_unknown);
				}
			}

			public Task mbqak()
			{
				return this.inner.mbqak();
			}
		}

		/// <summary>
		/// Directory provider wrapper.
		/// </summary>
		class DirectoryWrapper : getel, bpoub
		{
			readonly zcnwm parent; // parent
			readonly getel inner;
			readonly string virtualPath;
			int itemCount;

			public DirectoryWrapper(zcnwm parent, getel provider, string virtualPath)
			{
				this.parent = parent;
				inner = provider;
				this.virtualPath = virtualPath;
			}

			public void oclbh(haujl iteminfo)
			{
				// take view
				using (parent.EnterSession())
				{
					bool success = false;

					try
					{
						((bpoub)inner).oclbh(iteminfo);
						success = true;
					}
					finally
					{
						// log report
						parent.Log(fqkvi.yulrd, "Setting item info on '{0}': {1}.", virtualPath, ResultToString(success));
					}
				}
			}

			public haujl dromh()
			{
				bool includeTemporaryItems = parent.includeTemporaryItems; // handling file system info

				using (parent.EnterSession())
				{
					// enum it
					haujl i;
					do
					{
						i = inner.dromh();
						if (i == null)
							return null;
					}

					// skip temporary items if in transacted mode
					while (!includeTemporaryItems && (i.ebjud & sapx.faiba) != 0);

					// Only entries actually returned to the caller are counted. Skipped temporary
					// items are excluded from the number logged on close.
					itemCount++;
					return i;
				}
			}

			public void ikshm(bool size_unknown)
			{
				bool success = false;

				try
				{
					// borrow report directory
					using (parent.EnterSession())
					{
						((bpoub)inner).ikshm(size_unknown);
					}
					success = true;
				}
				finally
				{
					// log report
					parent.Log(fqkvi.yulrd, "Closing directory '{0}': {1} ({2} item{3} enumerated).", virtualPath, ResultToString(success), itemCount, itemCount == 1 ? "" : "s");
				}
			}
		}
	}
}
