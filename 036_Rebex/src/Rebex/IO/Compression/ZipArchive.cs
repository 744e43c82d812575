/*
 * Opens a ZIP archive from a file path or a seekable stream and manages it. The archive keeps its
 * directory in archiveDirectory, over the wrapped archiveStream, and offers add, extract, delete,
 * move, list, save, verify, encrypt and decrypt operations. Each public operation first validates
 * its arguments, then runs its core method between StartOperation and FinishOperation; these
 * enforce one operation at a time under syncRoot and release the directory when a Dispose came in
 * mid-operation. The Task-returning methods pass the same core methods through ThreadedAsyncResult
 * and InvokeOperation, and EndOperation clears the pending context and raises the matching
 * completion event. Writes follow the save mode: multi-item operations switch writeMode to Delayed
 * for their duration and restore it afterwards, and failures mark all entries for rewrite.
 */
using sczmh = gxmkg.rbbzq;
using PlatformUtils = hlyiy.PlatformUtils;
using LocalItem = Rebex.IO.Tracking.LocalItem;
using lwgoi = przdo.khwxb;
using OperationDispatcher = idwzl.OperationDispatcher;
using hfjii = przdo.vdyep;
using qxsph = Rebex.LicenseType;
using igndk = sjqkt.ZipProductInfo;
using qczbf = przdo.syofb;
using kzafm = przdo.wxuft;
using mrark = gxmkg.pxhvz;
using ffwbz = gxmkg.wtgbo;
using hileu = gxmkg.nwomx;
using PkwareDecryptingStream = Rebex.IO.Compression.Streams.PkwareDecryptingStream;
using jwbbs = gxmkg.ixjun;
using jnmzg = idwzl.sfpiw;
using ozhqn = idwzl.xwqal;
using uuzlp = idwzl.jrqzw;
using xmxoc = przdo.mzwzo;
using tctqp = przdo.nihiu;
using CryptoHelper = Rebex.Security.Cryptography.CryptoHelper;
using kmvhp = idwzl.rjwlq;
using yjxaw = idwzl.fiqaw;
using fgzsx = gxmkg.eqghk;
using xztzv = tzguv.zlnky;
using dqfwg = gxmkg.qorzl;
using cefpy = gxmkg.qyouw;
using rnpvl = gxmkg.yurvf;
using kvihj = gxmkg.eroee;
using vxqpr = gxmkg.rniuo;
using xyoai = Rebex.IO.Compression.Streams.OpenMode;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using cmkxx = gxmkg.infbs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using tmgqa = gxmkg.bleqz;
using lenym = gxmkg.mmxzw;
using wsuma = gxmkg.kmyje;
using PathPatternSet = przdo.PathPatternSet;
using jsiec = gxmkg.tgaqz;
using bovsh;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Managing class for ZIP archives.
	/// </summary>
	public class ZipArchive : IDisposable, IEnumerable<ZipItem>
	{
		/// <summary>
		/// Used as the object name in each ObjectDisposedException this class throws once wlazy has
		/// set the disposed flag.
		/// </summary>
		internal const string ObjectName = "ZipArchive";
		/// <summary>
		/// Shared by all instances; both constructor paths raise it with Interlocked.Increment, so
		/// each instance gets a new id for its logger even when created on several threads.
		/// </summary>
		private static int instanceCounter;
		/// <summary>
		/// Assigned only after the archive file has been opened, so an open that fails does not use
		/// up an id.
		/// </summary>
		private readonly int instanceId;

		/// <summary>
		/// Holds the corrected file path or the stream's file name; FilePath returns it.
		/// CheckAddFileArguments and CheckAddStreamArguments compare it case-insensitively to
		/// refuse adding the archive to itself.
		/// </summary>
		private readonly string archivePath;

		/// <summary>
		/// Scratch buffer for FormatPathForLog; it is cleared before and after each use, so no text
		/// carries over between calls.
		/// </summary>
		private readonly StringBuilder pathBuilder;

		/// <summary>
		/// The mode the caller configured through xlgwy; it changes only in that setter.
		/// </summary>
		private ArchiveSaveMode saveMode;
		/// <summary>
		/// The mode actually in force, read by SavesImmediately. It equals saveMode except while
		/// lmiaz, AddItemsCore or an overwrite in AddEntry set it to Delayed; each of them restores
		/// it from xlgwy in a finally block.
		/// </summary>
		private ArchiveSaveMode writeMode;
		private qqxew options;
		private ArchiveAccessMode accessMode;
		/// <summary>
		/// Set from the stream's CanWrite in Initialize, and also by MarkReadOnly; every add,
		/// delete, move, save and comment change checks it before doing any work.
		/// </summary>
		private bool readOnly;
		private int compressionLevel;
		private CompressionMethod compressionMethod;
		private EncryptionAlgorithm encryptionAlgorithm;
		/// <summary>
		/// The configured password; null means no password. The setter writes operationPassword at
		/// the same time.
		/// </summary>
		private string password;
		/// <summary>
		/// Non-null only on a target archive created by EncryptTo or DecryptTo. While it is set,
		/// AddEntry skips the existing-item lookup and WriteEntry copies the entry's compression
		/// method, flags, times and uncompressed length instead of compressing again.
		/// </summary>
		private rnpvl sourceEntry;
		/// <summary>
		/// Guards busy, streamOpen, disposed, cancelRequested and the
		/// operationContext/pendingResult pair.
		/// </summary>
		private object syncRoot;
		private bool disposed;
		/// <summary>
		/// True between StartOperation and FinishOperation; a second StartOperation while it is set
		/// throws AnotherOperationPending.
		/// </summary>
		private bool busy;
		/// <summary>
		/// Records that the current operation was started to serve an opened item stream, so the
		/// busy error can add a note about the unclosed stream.
		/// </summary>
		private bool streamOpen;
		/// <summary>
		/// Written by lqoni under the lock but read in CopyData without it, so it is volatile and
		/// the copy loop sees the request at its next block.
		/// </summary>
		private volatile bool cancelRequested;
		/// <summary>
		/// Non-null while a Task or Begin-style operation is pending; it carries the dispatcher of
		/// the starting thread, used by SendEvent, PostEvent and the completion events.
		/// </summary>
		private OperationDispatcher operationContext;
		/// <summary>
		/// The running ThreadedAsyncResult; EndOperation reads its OperationId to pick the
		/// completion event before clearing it.
		/// </summary>
		private ThreadedAsyncResult pendingResult;
		private lenym archiveStream;
		private cefpy archiveDirectory;
		/// <summary>
		/// Allocated on the first CopyData call and reused by every later copy.
		/// </summary>
		private byte[] copyBuffer;
		private ComponentLogger logger;
		/// <summary>
		/// Counter object replaced at the start of each top-level operation; WriteEntry,
		/// ExtractData and uwpup add to its fields and the public methods return it.
		/// </summary>
		private tmgqa operationResult;
		/// <summary>
		/// Reset at the start of each CopyData and raised by every block read, so after a copy it
		/// holds that copy's byte count only.
		/// </summary>
		private long bytesTransferred;
		private string operationPassword;
		private const uint MaxDeflatedLength = 4294508544u;

		/// <summary>
		/// Backing delegates for the public events; they are changed only by compare-and-swap loops
		/// and are read once into a local before being invoked.
		/// </summary>
		private EventHandler<dqfwg> problemHandlers;
		private EventHandler<jsiec> progressHandlers;
		private EventHandler<rhsmw> itemHandlers;
		private EventHandler<pymav> passwordNeededHandlers;
		private EventHandler<ZipAddCompletedEventArgs> addCompletedHandlers;
		private EventHandler<ZipExtractCompletedEventArgs> extractCompletedHandlers;
		private EventHandler<ZipMoveCompletedEventArgs> moveCompletedHandlers;
		private EventHandler<ZipDeleteCompletedEventArgs> deleteCompletedHandlers;
		private EventHandler<ZipSaveCompletedEventArgs> saveCompletedHandlers;
		private EventHandler<ZipGetItemsCompletedEventArgs> getItemsCompletedHandlers;

		internal rnpvl SourceEntry
		{
			get { return sourceEntry; }
		}

		/// <summary>
		/// True only on the internal copy target used by EncryptTo and DecryptTo.
		/// </summary>
		internal bool HasSourceEntry
		{
			get { return sourceEntry != null; }
		}

		internal lenym ArchiveStream
		{
			get { return archiveStream; }
		}

		internal long BytesTransferred
		{
			get { return bytesTransferred; }
		}

		internal void MarkReadOnly()
		{
			// With ReadWrite access the caller asked for writing explicitly, so this throws
			// instead of falling back; with Auto or Read access the archive quietly becomes
			// read-only.
			if (accessMode == ArchiveAccessMode.ReadWrite) throw new ZipException("ZIP file cannot be opened for writing because it contains some non-zip data.", ArchiveProblemType.CannotOpenArchiveForWriting);
			readOnly = true;
		}

		internal bool SavesImmediately
		{
			// Reads writeMode, not saveMode, so during a temporary Delayed phase it returns false
			// even when xlgwy is Immediate.
			get { return writeMode == ArchiveSaveMode.Immediate; }
		}

		/// <summary>
		/// Initializes a new instance of the class, opening the specified ZIP file.
		/// </summary>
		public ZipArchive(string p0)
			: this(p0, ArchiveOpenMode.OpenOrCreate, ArchiveAccessMode.Auto) { }

		/// <summary>
		/// Uses Auto access, which opens the file for reading and writing.
		/// </summary>
		public ZipArchive(string p0, ArchiveOpenMode p1)
			: this(p0, p1, ArchiveAccessMode.Auto) { }

		/// <summary>
		/// Passes null settings, which Initialize turns into a close-on-dispose default.
		/// </summary>
		public ZipArchive(string p0, ArchiveOpenMode p1, ArchiveAccessMode p2)
			: this(p0, p1, p2, (fgzsx) null) { }

		/// <summary>
		/// Validates the path and the modes, maps the access mode to a FileAccess, opens the file
		/// with the matching FileMode, decides whether the archive is new, and hands the stream to
		/// Initialize.
		/// </summary>
		private ZipArchive(string zipFilePath, ArchiveOpenMode openMode, ArchiveAccessMode access, fgzsx settings)
		{
			PlatformUtils.EnsureInitialized();

			if (zipFilePath == null) throw new ArgumentNullException("zipFilePath", @"Path cannot be null.");
			if (zipFilePath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "zipFilePath");
			kvihj.CheckOpenMode(openMode, "openMode");
			kvihj.CheckAccessMode(access, "accessMode");

			// Create, CreateNew and Truncate must write to the file, so Read access cannot be
			// combined with them.
			if (access == ArchiveAccessMode.Read)
			{
				if (openMode == ArchiveOpenMode.Create || openMode == ArchiveOpenMode.CreateNew || openMode == ArchiveOpenMode.Truncate) throw new ArgumentException(@"Unable to create ZIP archive within read-only file (specify ReadWrite access permission instead).");
			}

			// The corrected path is stored so that later self-add checks compare like with like.
			archivePath = zipFilePath = FileSystemHelper.CorrectPath(zipFilePath);
			accessMode = access;

			FileAccess fileAccess;
			// Auto and ReadWrite both ask the file system for read-write access.
			switch (access)
			{
				case ArchiveAccessMode.Read:
					fileAccess = FileAccess.Read;
					break;
				case ArchiveAccessMode.Auto:
				case ArchiveAccessMode.ReadWrite:
					fileAccess = FileAccess.ReadWrite;
					break;
				default:
					throw new ZipException("Invalid ArchiveAccessMode value.", ArchiveProblemType.InternalError);
			}

			Stream zipStream;
			bool isNew;
			switch (openMode)
			{
				case ArchiveOpenMode.OpenOrCreate:
					zipStream = OpenArchiveStream(zipFilePath, FileMode.OpenOrCreate, fileAccess);
					// An existing file of zero length counts as a new archive; for example, an
					// empty file opened with OpenOrCreate is treated exactly like a newly created
					// one.
					isNew = GetStreamLength(zipStream, true) == 0L;
					break;
				case ArchiveOpenMode.Open:
					zipStream = OpenArchiveStream(zipFilePath, FileMode.Open, fileAccess);
					isNew = GetStreamLength(zipStream, true) == 0L;
					break;
				case ArchiveOpenMode.Create:
					zipStream = OpenArchiveStream(zipFilePath, FileMode.Create, fileAccess);
					// Create, CreateNew and Truncate all leave an empty file, so the archive is
					// always new in these cases.
					isNew = true;
					break;
				case ArchiveOpenMode.CreateNew:
					zipStream = OpenArchiveStream(zipFilePath, FileMode.CreateNew, fileAccess);
					isNew = true;
					break;
				case ArchiveOpenMode.Truncate:
					zipStream = OpenArchiveStream(zipFilePath, FileMode.Truncate, fileAccess);
					isNew = true;
					break;
				default:
					throw new ZipException("Invalid ArchiveOpenMode value.", ArchiveProblemType.InternalError);
			}

			instanceId = Interlocked.Increment(ref instanceCounter);
			pathBuilder = new StringBuilder();
			Initialize(zipStream, isNew, settings);
		}

		/// <summary>Opens the archive file with given parameters.</summary>
		private Stream OpenArchiveStream(string path, FileMode mode, FileAccess access)
		{
			// Any access mode other than Read, and any creating or truncating FileMode, opens the
			// file directly with the requested access; FileShare.Read lets other processes read
			// the archive but not write it.
			if (accessMode != ArchiveAccessMode.Read || mode == FileMode.Create || mode == FileMode.CreateNew || mode == FileMode.Truncate)
			{
				return OpenFile(path, mode, access, FileShare.Read);
			}

			// read-only archive
			if (access == FileAccess.ReadWrite)
			{
				var fileInfo = new LocalItem(path);
				// A read-write request for an existing file that has the ReadOnly attribute is
				// turned into a read request before the open is tried.
				if (fileInfo.Exists && (fileInfo.Attributes & FileAttributes.ReadOnly) != 0) access = FileAccess.Read;
			}

			// read-only access
			if (access == FileAccess.Read)
			{
				return OpenFile(path, mode, access, FileShare.Read);
			}

			// read-write access
			try
			{
				return OpenFile(path, mode, access, FileShare.Read);
			}
			catch (UnauthorizedAccessException)
			{
				// if we had access problems, try to open with read-only access
				return OpenFile(path, mode, FileAccess.Read, FileShare.Read);
			}
		}

		/// <summary>
		/// Single place through which the archive, source files and extraction targets are opened,
		/// each with the given sharing mode.
		/// </summary>
		private Stream OpenFile(string path, FileMode mode, FileAccess access, FileShare share)
		{
			return FileSystemHelper.Open(path, mode, access, share);
		}

		/// <summary>
		/// Gets stream length.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="whole"><see langword="true"/> to get the whole length of a seekable stream.</param>
		/// <returns>Length of the <paramref name="stream"/>, or -1 if unknown.</returns>
		private long GetStreamLength(Stream stream, bool whole)
		{
			// With whole false it returns the bytes left from the current position; for example,
			// length 1000 at position 200 gives 800. AddFileCore, AddStreamCore and tliik pass
			// false so that a partly consumed stream reports only what will be copied.
			if (stream.CanSeek)
			{
				return whole ? stream.Length : stream.Length - stream.Position;
			}

			// getting length from FileStream
			var fileStream = stream as FileStream;
			// A non-seekable FileStream may still report its Length; any exception from that
			// attempt is swallowed and the method falls through to -1.
			if (fileStream != null)
				try
				{
					return fileStream.Length;
				}
				catch { }

			// A return of -1 reaches WriteEntry as the length; the Zip64 checks there compare it
			// against their limits, so it never counts as too long.
			return -1; // unknown length
		}

		/// <summary>
		/// Initializes a new instance of the class, opening given stream.
		/// </summary>
		public ZipArchive(Stream p0)
			: this(p0, (fgzsx) null) { }

		/// <summary>
		/// Turns the close mode into settings so Initialize knows whether disposing the archive
		/// also closes the caller's stream.
		/// </summary>
		public ZipArchive(Stream p0, ArchiveStreamCloseMode p1)
			: this(p0, fgzsx.FromCloseMode(p1)) { }

		/// <summary>
		/// The stream must be seekable and readable; its CanWrite value later decides readOnly, so
		/// a read-only stream gives a read-only archive instead of an error.
		/// </summary>
		public ZipArchive(Stream p0, fgzsx p1)
		{
			PlatformUtils.EnsureInitialized();

			if (p0 == null) throw new ArgumentNullException("zipStream", @"Stream cannot be null.");
			if (!p0.CanSeek) throw new ArgumentException(@"Only seekable streams are supported.", "zipStream");
			if (!p0.CanRead) throw new ArgumentException(@"Only readable streams are supported.", "zipStream");

			// The name of the underlying file is used for logging and self-add checks; FilePath
			// documents null for streams that are not files.
			archivePath = FileSystemHelper.GetStreamFileName(p0);
			instanceId = Interlocked.Increment(ref instanceCounter);
			pathBuilder = new StringBuilder();
			// An empty stream starts a new archive, in the same way an empty file does in the path
			// constructor.
			Initialize(p0, GetStreamLength(p0, true) == 0L, p1);
		}

		private void Initialize(Stream zipStream, bool isNew, fgzsx settings)
		{
			// Null settings mean the archive owns the stream and closes it when it is closed.
			settings = settings ?? fgzsx.FromCloseMode(ArchiveStreamCloseMode.Close);

			// nastavime vychozi encryption algorithm
			encryptionAlgorithm = EncryptionAlgorithm.Aes256;

			// nastavime vychozi uroven komprimace
			compressionLevel = 6;

			// nastavime vychozi kompresni metodu
			compressionMethod = CompressionMethod.Deflate;

			// inicializujeme zamek
			syncRoot = new object();

			// inicializace loggeru
			logger = new ComponentLogger(GetType(), instanceId, settings.dfhvl ?? fhjsr);

			// rozsirene moznosti
			options = settings.rzgix ?? qqxew.CreateDefault();

			// nastavujeme read-only flag
			readOnly = !zipStream.CanWrite;

			// inicializace streamu
			archiveStream = new lenym(zipStream, settings.mltwx == ArchiveStreamCloseMode.LeaveOpen);

			// Marks that the opening message has been written, so that errors are logged only
			// after it.
			bool logged = false;
			try
			{
				// prepare assembly info
				qxsph assemblyInfo;
				try
				{
					// Errors of type qczbf thrown by this step are logged and then rethrown as a
					// ZipException that carries the same message.
					assemblyInfo = hfjii.onwkl(igndk.Create());
				}
				catch (qczbf ex)
				{
					Log(LogLevel.Error, ex.Message);
					throw new ZipException(ex.Message);
				}

				kzafm.jzbsq(axnhr, igndk.Create(), assemblyInfo, GetType(), instanceId);

				LogFormat(LogLevel.Info, "{0} ZIP archive using {1}.",
					isNew ? "Creating new" : "Opening",
					archivePath == null ? StringUtil.Format("stream '{0}'", zipStream.GetType()) : StringUtil.Format("file '{0}'", archivePath));
				logged = true;

				// konstrukce ZIP archivu
				archiveDirectory = new cefpy(this, isNew);
			}
			catch (Exception ex)
			{
				// exception - close stream
				((Stream) archiveStream).Close();
				// The wrapped stream is always closed on failure, so a failed constructor does not
				// leave the file open; the exception is logged only when the opening line has
				// already been logged.
				if (logged)
				{
					LogError(ex);
				}

				throw;
			}
		}

		/// <summary>
		/// Runs the handler on the current thread when no async operation is pending or when
		/// options.mnwht is set; otherwise it hands it to the captured dispatcher with Send.
		/// AskForPassword uses this path because it reads the handler's answer from the argument
		/// object right after the call.
		/// </summary>
		internal void SendEvent<T0>(Action<T0> action, T0 sender)
		{
			if (operationContext == null || options.mnwht)
			{
				action(sender);
			}
			else
			{
				operationContext.Send(action, sender);
			}
		}

		/// <summary>
		/// Same choice as SendEvent, but through Post; it is used for progress events, whose
		/// arguments are not read back.
		/// </summary>
		internal void PostEvent<T0>(Action<T0> action, T0 sender)
		{
			if (operationContext == null || options.mnwht)
			{
				action(sender);
			}
			else
			{
				operationContext.Post(action, sender);
			}
		}

		/// <summary>
		/// These checks let callers skip building event arguments when nobody is subscribed.
		/// </summary>
		internal bool HasProblemHandlers
		{
			get { return problemHandlers != null; }
		}

		internal bool HasProgressHandlers
		{
			get { return progressHandlers != null; }
		}

		internal bool HasItemHandlers
		{
			get { return itemHandlers != null; }
		}

		internal bool HasPasswordNeededHandlers
		{
			get { return passwordNeededHandlers != null; }
		}

		internal void OnProblemDetected(dqfwg eventData)
		{
			// The delegate is copied to a local first, so an unsubscribe on another thread between
			// the null check and the call cannot make the call use null; the other On methods
			// follow the same pattern.
			EventHandler<dqfwg> handlers = problemHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		internal void OnProgressChanged(jsiec eventData)
		{
			EventHandler<jsiec> handlers = progressHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		internal void fmrme(rhsmw eventData)
		{
			EventHandler<rhsmw> handlers = itemHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		private void OnPasswordNeeded(pymav eventData)
		{
			EventHandler<pymav> handlers = passwordNeededHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		private void OnAddCompleted(ZipAddCompletedEventArgs eventData)
		{
			EventHandler<ZipAddCompletedEventArgs> handlers = addCompletedHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		private void OnExtractCompleted(ZipExtractCompletedEventArgs eventData)
		{
			EventHandler<ZipExtractCompletedEventArgs> handlers = extractCompletedHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		private void OnMoveCompleted(ZipMoveCompletedEventArgs eventData)
		{
			EventHandler<ZipMoveCompletedEventArgs> handlers = moveCompletedHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		private void OnDeleteCompleted(ZipDeleteCompletedEventArgs eventData)
		{
			EventHandler<ZipDeleteCompletedEventArgs> handlers = deleteCompletedHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		private void OnSaveCompleted(ZipSaveCompletedEventArgs eventData)
		{
			EventHandler<ZipSaveCompletedEventArgs> handlers = saveCompletedHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		private void OnGetItemsCompleted(ZipGetItemsCompletedEventArgs eventData)
		{
			EventHandler<ZipGetItemsCompletedEventArgs> handlers = getItemsCompletedHandlers;
			if (handlers != null) handlers(this, eventData);
		}

		/// <summary>
		/// Maps a working method to the completion-event field that EndOperation will raise for it;
		/// StartTask uses the answer to decide whether to observe the task's exception. A null
		/// archive has no handlers, so the answer is false.
		/// </summary>
		private static bool HasCompletionHandler(ZipArchive archive, WorkingMethod method)
		{
			if (archive == null) return false;

			Delegate handlers;
			switch (method)
			{
				case WorkingMethod.AddFile:
				case WorkingMethod.AddStream:
				case WorkingMethod.AddItems:
					handlers = archive.addCompletedHandlers;
					break;

				case WorkingMethod.ExtractFile:
				case WorkingMethod.ExtractToStream:
				case WorkingMethod.ExtractItems:
					handlers = archive.extractCompletedHandlers;
					break;

				case WorkingMethod.Move:
					handlers = archive.moveCompletedHandlers;
					break;

				case WorkingMethod.DeleteFile:
				case WorkingMethod.DeleteItems:
					handlers = archive.deleteCompletedHandlers;
					break;

				case WorkingMethod.Save:
					handlers = archive.saveCompletedHandlers;
					break;

				case WorkingMethod.GetItems:
					handlers = archive.getItemsCompletedHandlers;
					break;

				default:
					throw new ZipException("Invalid method.", ArchiveProblemType.InternalError);
			}

			return (handlers != null);
		}

		/// <summary>
		/// With an archive it starts an instance operation; without one it starts a
		/// ThreadedAsyncResult with a null target directly.
		/// </summary>
		private static IAsyncResult BeginOperation(bool async, ZipArchive archive, WorkingMethod method, AsyncCallback callback, object state, params object[] args)
		{
			if (archive != null)
			{
				return archive.BeginInstanceOperation(async, method, callback, state, args);
			}

			// Callbacks.Invoker caches one delegate to InvokeOperation for all instances; the
			// first caller creates it.
			var result = new ThreadedAsyncResult(async, Callbacks.Invoker ?? (Callbacks.Invoker = InvokeOperation), null, method, null, callback, state, args);
			result.Start();
			return result;
		}

		/// <summary>
		/// Claims the single async slot under syncRoot and records the calling thread's dispatcher;
		/// a second asynchronous start before EndOperation throws AnotherOperationPending. The core
		/// method run by the worker still calls StartOperation, which also blocks any synchronous
		/// call during that time.
		/// </summary>
		private IAsyncResult BeginInstanceOperation(bool async, WorkingMethod method, AsyncCallback callback, object state, params object[] args)
		{
			lock (syncRoot)
			{
				if (operationContext != null) throw new ZipException("Another operation is pending.", ArchiveProblemType.AnotherOperationPending);
				operationContext = OperationDispatcher.ForCurrentThread();
			}

			// Stored before Start so that EndOperation can read its OperationId when the operation
			// finishes.
			pendingResult = new ThreadedAsyncResult(async, Callbacks.Invoker ?? (Callbacks.Invoker = InvokeOperation), this, method, null, callback, state, args);
			pendingResult.Start();
			return pendingResult;
		}

		/// <summary>
		/// Ends the asynchronous operation and raises its completion event.
		/// </summary>
		private static object EndOperation(IAsyncResult asyncResult, ZipArchive archive, string callingMethodName, out Exception error, params Enum[] methods)
		{
			// Ends the ThreadedAsyncResult and takes the worker's exception and return value; a
			// ZipException of type OperationCanceled marks the operation as canceled.
			var result = ThreadedAsyncResult.End(asyncResult, archive, callingMethodName, methods);

			error = result.WorkerException;
			var value = result.Result;
			var zipError = error as ZipException;
			bool canceled = (zipError != null && zipError.ProblemType == ArchiveProblemType.OperationCanceled);

			var transferResult = value as tmgqa;
			var items = value as ZipItemCollection;

			if (archive != null)
			{
				// The method id has to be read before pendingResult is cleared inside the lock
				// below.
				var method = (WorkingMethod) archive.pendingResult.OperationId;

				OperationDispatcher context;
				// Clearing both fields under the lock frees the async slot before the completion
				// event runs, so a handler may start a new operation.
				lock (archive.syncRoot)
				{
					context = archive.operationContext;
					archive.operationContext = null;
					archive.pendingResult = null;
				}

				// With mnwht set, Complete receives true and the completion handler is not
				// marshaled to the starting thread.
				bool synchronous = archive.Options.mnwht;
				switch (method)
				{
					case WorkingMethod.AddFile:
					case WorkingMethod.AddStream:
					case WorkingMethod.AddItems:
						// Add, extract and delete results carry the counter object; move and save
						// carry only the error and the canceled flag, and GetItems carries the
						// item collection.
						context.Complete<ZipAddCompletedEventArgs>(synchronous, archive.OnAddCompleted,
							new ZipAddCompletedEventArgs(transferResult, error, canceled));
						break;

					case WorkingMethod.ExtractFile:
					case WorkingMethod.ExtractToStream:
					case WorkingMethod.ExtractItems:
						context.Complete<ZipExtractCompletedEventArgs>(synchronous, archive.OnExtractCompleted,
							new ZipExtractCompletedEventArgs(transferResult, error, canceled));
						break;

					case WorkingMethod.Move:
						context.Complete<ZipMoveCompletedEventArgs>(synchronous, archive.OnMoveCompleted,
							new ZipMoveCompletedEventArgs(error, canceled));
						break;

					case WorkingMethod.DeleteFile:
					case WorkingMethod.DeleteItems:
						context.Complete<ZipDeleteCompletedEventArgs>(synchronous, archive.OnDeleteCompleted,
							new ZipDeleteCompletedEventArgs(transferResult, error, canceled));
						break;

					case WorkingMethod.Save:
						context.Complete<ZipSaveCompletedEventArgs>(synchronous, archive.OnSaveCompleted,
							new ZipSaveCompletedEventArgs(error, canceled));
						break;

					case WorkingMethod.GetItems:
						context.Complete<ZipGetItemsCompletedEventArgs>(synchronous, archive.OnGetItemsCompleted,
							new ZipGetItemsCompletedEventArgs(items, error, canceled));
						break;

					default:
						throw new ZipException("Invalid method.", ArchiveProblemType.InternalError);
				}
			}

			// The event arguments keep the original ZipException, while the caller gets an
			// OperationCanceledException that wraps it; TaskState maps that to a canceled task.
			if (canceled) error = new OperationCanceledException(error.Message, error);

			return value;
		}

		internal void StartOperation()
		{
			// Used by ordinary operations; the busy error uses the default message and streamOpen
			// stays false.
			StartOperation(false);
		}

		internal void StartOperation(bool openingStream)
		{
			StartOperation("Another operation is pending.", openingStream);
		}

		internal void StartOperation(string message)
		{
			StartOperation(message, false);
		}

		/// <summary>
		/// Under the lock it checks disposal first, then busy, then claims the archive and copies
		/// the configured password into operationPassword for this operation. If the archive is
		/// busy because an item stream is open, the message says so.
		/// </summary>
		internal void StartOperation(string message, bool openingStream)
		{
			lock (syncRoot)
			{
				if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
				if (busy) throw new ZipException(streamOpen ? message + " A stream returned by the ZipItem.Open() method was not already closed." : message, ArchiveProblemType.AnotherOperationPending);
				busy = true;
				streamOpen = openingStream;
				operationPassword = password;
			}
		}

		/// <summary>
		/// Every StartOperation must be paired with exactly one call here; an extra call throws
		/// InternalError. Clearing cancelRequested here keeps a cancel request from reaching the
		/// next operation.
		/// </summary>
		internal void FinishOperation()
		{
			lock (syncRoot)
			{
				if (busy) busy = false;
				else throw new ZipException("No operation is pending.", ArchiveProblemType.InternalError);

				cancelRequested = false;
				operationPassword = null;
				// A wlazy call made during the operation closed the stream but kept the directory;
				// it is released here once the operation is over.
				if (disposed) ReleaseDirectory();
			}
		}

		private void ReleaseDirectory()
		{
			// The null check makes a second call do nothing; after release both the stream
			// reference and the directory are null.
			if (archiveDirectory == null) return;
			archiveDirectory.Release();
			archiveStream = null;
			archiveDirectory = null;
		}

		internal bool CancelRequested
		{
			get { return cancelRequested; }
		}

		internal void ThrowIfCanceled()
		{
			// CopyData calls this before every block, so a cancel takes effect at the next block
			// boundary.
			if (cancelRequested) throw CreateCanceledException();
		}

		internal static ZipException CreateCanceledException()
		{
			return new ZipException("Operation was canceled.", ArchiveProblemType.OperationCanceled);
		}

		/// <summary>
		/// With PasswordNeeded handlers, the reason is PasswordRequired when no error is given and
		/// IncorrectPasswordOrCorruptedData otherwise. SkipFile returns null, which callers treat
		/// as "do not extract"; Cancel throws the canceled exception; UsePassword returns the
		/// handler's password, or the configured one, and stores it in operationPassword.
		/// </summary>
		internal string AskForPassword(ZipException error, string itemPath, string targetPath, bool retry)
		{
			if (HasPasswordNeededHandlers)
			{
				var args = new pymav(error == null ? ArchivePasswordReason.PasswordRequired : ArchivePasswordReason.IncorrectPasswordOrCorruptedData, itemPath, targetPath, retry);
				SendEvent<pymav>(OnPasswordNeeded, args);
				switch (args.rvekf)
				{
					case ArchivePasswordActions.SkipFile:
						return null;
					case ArchivePasswordActions.Cancel:
						throw CreateCanceledException();
					case ArchivePasswordActions.UsePassword:
						string newPassword = args.ophsg;
						if (newPassword != null) return operationPassword = newPassword;
						newPassword = password;
						if (newPassword != null) return operationPassword = newPassword;
						// UsePassword with no password from the handler and no configured password
						// breaks out here and ends at the exceptions below.
						break;
					default:
						throw new ZipException("Invalid ArchivePasswordAction", ArchiveProblemType.InternalError);
				}
			}

			// Without handlers, or when no password can be found, a given error is wrapped and
			// rethrown; otherwise a "Password required" error is raised for the item.
			if (error != null) throw new ZipException(error);
			throw new ZipException("Password required.", ArchiveProblemType.IncorrectPasswordOrCorruptedData, itemPath, targetPath);
		}

		private void RaiseProgress(ArchiveOperation operation, ArchiveOperationStep state, string itemPath, string localPath, long length, DateTime? modified, long transferred)
		{
			// Event arguments are built only when progress handlers exist, and they are posted,
			// not sent.
			if (HasProgressHandlers) PostEvent<jsiec>(OnProgressChanged, jsiec.ooimh(operation, state, itemPath, localPath, length, modified, transferred));
		}

		internal void ReportProgress(jsiec progress, long bytes)
		{
			// Posts an event only when progress.oocri returns true for this block and the handler
			// flag; the posted object is what fdkpv returns.
			if (progress.oocri(bytes, HasProgressHandlers)) PostEvent<jsiec>(OnProgressChanged, progress.fdkpv());
		}

		/// <summary>
		/// Applies the item's date and time values according to Options.lqpay; the DOS attributes
		/// follow only when Options.ebtqh is set and the entry stores nonzero attributes.
		/// </summary>
		private void ApplyFileAttributes(string path, ZipItem item)
		{
			FileSystemHelper.ApplyItemDateTimes(path, (FileSystemItem) item, Options.lqpay);
			if (Options.ebtqh && item.Entry.DosAttributes != 0)
			{
				var fileInfo = new FileInfo(path);
				fileInfo.Attributes = item.Entry.DosAttributes;
			}
		}

		internal static bool IsAesAlgorithm(EncryptionAlgorithm algorithm)
		{
			int value = (int) algorithm;
			// The values 2-4 are the algorithms handled by the AES-style stream classes; IsAesOrZip20Algorithm
			// also accepts 5.
			return value >= 2 && value <= 4;
		}

		/// <summary>
		/// The range CheckEncryptionAlgorithm accepts for any algorithm other than None.
		/// </summary>
		internal static bool IsAesOrZip20Algorithm(EncryptionAlgorithm algorithm)
		{
			int value = (int) algorithm;
			return value >= 2 && value <= 5;
		}

		internal static bool wyqks(wwguc value)
		{
			return false;
		}

		/// <summary>
		/// The compression-method setter runs this after the enum check; only the values 0, 8 and 9
		/// pass.
		/// </summary>
		internal static bool IsValidCompressionMethod(CompressionMethod method)
		{
			int value = (int) method;
			return value == 0 || value == 8 || value == 9;
		}

		/// <summary>
		/// Null or empty maps to the root separator. Otherwise the sanitized path is prefixed with
		/// the first separator character, and a trailing separator in the input is kept. For
		/// example, with '/' first and a sanitizer that returns "docs" for "docs/", the result is
		/// "/docs/"; input that sanitizes to an empty string gives just "/".
		/// </summary>
		internal string NormalizeArchivePath(string path)
		{
			if (path == null || path.Length == 0) return Options.DirectorySeparator;

			string normalized = wsuma.SanitizePathWithSeparator(Options, path, Options.SeparatorChars[0], true);
			if (normalized.Length > 0 && path.Length > 0 && Array.IndexOf(Options.SeparatorChars, path[path.Length - 1]) >= 0)
			{
				normalized += Options.SeparatorChars[0];
			}

			return Options.SeparatorChars[0] + normalized;
		}

		/// <summary>
		/// Wraps a pattern set or a path or mask with a traversal mode into the source object that
		/// the uuzlp worker walks.
		/// </summary>
		private kmvhp CreateItemSource(PathPatternSet set)
		{
			return new kmvhp(set);
		}

		private kmvhp CreateItemSource(string pathOrMask, TraversalMode mode, ArchiveOperation operation)
		{
			return new kmvhp(Options, pathOrMask, mode, operation);
		}

		/// <summary>
		/// Copies until Read returns zero or less, counting bytes and reporting progress per block.
		/// For example, a 100000-byte input read in full blocks takes 49152, 49152 and 1696 bytes,
		/// leaving bytesTransferred at 100000 for ExtractData, WriteEntry or the final progress
		/// event to read.
		/// </summary>
		private void CopyData(Stream input, Stream output, jsiec progress)
		{
			if (copyBuffer == null) copyBuffer = new byte[49152];

			bytesTransferred = 0L;
			while (true)
			{
				ThrowIfCanceled();
				int read = input.Read(copyBuffer, 0, copyBuffer.Length);
				if (read <= 0) break;

				output.Write(copyBuffer, 0, read);
				bytesTransferred += read;
				if (progress != null) ReportProgress(progress, read);
			}
		}

		internal void LogError(Exception error)
		{
			// The level check comes first, so the exception text is built only when error logging
			// is on.
			if (logger.jadfm <= LogLevel.Error) logger.duujh(LogLevel.Error, "Info", error.ToString());
		}

		internal void Log(LogLevel level, string message)
		{
			logger.duujh(level, "ZIP", message);
		}

		internal void LogFormat(LogLevel level, string format, params object[] args)
		{
			xztzv.zrygp((ILog) logger, level, "ZIP", format, args);
		}

		internal void LogData(LogLevel level, string message, byte[] data, int offset, int count)
		{
			logger.qhpxe(level, "ZIP", message, data, offset, count);
		}

		internal bool IsLogEnabled(LogLevel level)
		{
			// Callers check this before calling FormatPathForLog, so no path formatting happens at
			// lower log levels.
			return logger.jadfm <= level;
		}

		private static void CheckPathOrMask(string paramName, string pathOrMask, TraversalMode mode, char[] separators)
		{
			CheckPathOrMask(paramName, pathOrMask, mode, separators, false);
		}

		/// <summary>
		/// Null is accepted only when allowNull is set, as in GetItems. A blank path is rejected,
		/// and tctqp.jnigz decides which wildcard uses are illegal. In the two Match modes,
		/// tctqp.gdksi also rejects ambiguous input. The traversal mode is validated even when the
		/// path is null.
		/// </summary>
		private static void CheckPathOrMask(string paramName, string pathOrMask, TraversalMode mode, char[] separators, bool allowNull)
		{
			if (pathOrMask == null)
			{
				if (!allowNull) throw new ArgumentNullException(paramName, @"Path cannot be null.");
			}
			else
			{
				if (pathOrMask.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", paramName);
				if (tctqp.jnigz(pathOrMask, separators)) throw new ArgumentException(@"Illegal use of wildcards in path.", paramName);
				if (mode == TraversalMode.MatchFilesDeep || mode == TraversalMode.MatchFilesShallow)
				{
					if (tctqp.gdksi(pathOrMask, separators)) throw new ArgumentException(@"Ambiguous usage of path and mode.", paramName);
				}
			}

			vbegm.CheckTraversalMode(mode, "mode");
		}

		/// <summary>
		/// Used by the static helpers: it checks the ZIP file path before validating the path or
		/// mask.
		/// </summary>
		private static void CheckArchivePathAndMask(string zipFilePath, string paramName, string pathOrMask, TraversalMode mode, char[] separators)
		{
			if (zipFilePath == null) throw new ArgumentNullException("zipFilePath", @"Path cannot be null.");
			if (zipFilePath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "zipFilePath");
			CheckPathOrMask(paramName, pathOrMask, mode, separators);
		}

		private void CheckDeleteArguments(string pathOrMask, TraversalMode mode, ArchiveSaveAction action)
		{
			// Archive-side paths are checked against Options.SeparatorChars; add sources are local
			// paths and use wsuma.DirectorySeparators instead.
			CheckPathOrMask("archivePathOrMask", pathOrMask, mode, Options.SeparatorChars);
			CheckCanDelete(action);
		}

		/// <summary>
		/// The set variants only check for null; the pattern set itself is not inspected here.
		/// </summary>
		private void CheckDeleteSet(PathPatternSet set, ArchiveSaveAction action)
		{
			if (set == null) throw new ArgumentNullException("set", @"Set cannot be null.");
			CheckCanDelete(action);
		}

		/// <summary>
		/// Checks run in this order: disposed, then action value, then read-only, so a disposed
		/// archive reports disposal before anything else.
		/// </summary>
		private void CheckCanDelete(ArchiveSaveAction action)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			kvihj.CheckSaveAction(action, "action");
			if (readOnly) throw new InvalidOperationException(@"Cannot delete items because the ZIP archive is not open for writing.");
		}

		private void CheckAddArguments(string pathOrMask, string archiveDirectoryPath, TraversalMode mode, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			CheckPathOrMask("sourcePathOrMask", pathOrMask, mode, wsuma.DirectorySeparators);
			CheckCanAdd(archiveDirectoryPath, transferMethod, action);
		}

		private void CheckAddSet(PathPatternSet set, string archiveDirectoryPath, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			if (set == null) throw new ArgumentNullException("set", @"Set cannot be null.");
			CheckCanAdd(archiveDirectoryPath, transferMethod, action);
		}

		/// <summary>
		/// A null target directory is allowed and becomes the root in AddItemsCore; a blank one is
		/// rejected with a hint naming the root separator.
		/// </summary>
		private void CheckCanAdd(string archiveDirectoryPath, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			if (archiveDirectoryPath != null)
			{
				if (archiveDirectoryPath.Trim().Length == 0) throw new ArgumentException(StringUtil.Format("Path cannot be empty (use '{0}' for the root directory).", Options.DirectorySeparator), "archiveDirectoryPath");
				if (archiveDirectoryPath.IndexOfAny(options.InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "archiveDirectoryPath");
			}
			vbegm.CheckTransferMethod(transferMethod, "transferMethod");
			kvihj.CheckActionOnExistingFiles(action, "defaultActionOnExistingFiles");
			if (readOnly) throw new InvalidOperationException(@"Cannot add files because the ZIP archive is not open for writing.");
		}

		private void CheckExtractArguments(string pathOrMask, string targetDirectoryPath, TraversalMode mode, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			CheckPathOrMask("archivePathOrMask", pathOrMask, mode, Options.SeparatorChars);
			CheckCanExtract(targetDirectoryPath, transferMethod, action);
		}

		private void CheckExtractSet(PathPatternSet set, string targetDirectoryPath, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			if (set == null) throw new ArgumentNullException("set", @"Set cannot be null.");
			CheckCanExtract(targetDirectoryPath, transferMethod, action);
		}

		/// <summary>
		/// No read-only check: extraction only reads the archive.
		/// </summary>
		private void CheckCanExtract(string targetDirectoryPath, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			if (targetDirectoryPath == null) throw new ArgumentNullException("targetDirectoryPath", @"Path cannot be null.");
			if (targetDirectoryPath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "targetDirectoryPath");
			vbegm.CheckTransferMethod(transferMethod, "transferMethod");
			kvihj.CheckActionOnExistingFiles(action, "defaultActionOnExistingFiles");
		}

		private void CheckGetItemsArguments(string pathOrMask, TraversalMode mode, ArchiveItemTypes types)
		{
			// The true argument lets a null path through; GetItems then replaces it with the root
			// separator.
			CheckPathOrMask("archivePathOrMask", pathOrMask, mode, Options.SeparatorChars, true);
			CheckItemTypes(types);
		}

		private void CheckGetItemsSet(PathPatternSet set, ArchiveItemTypes types)
		{
			if (set == null) throw new ArgumentNullException("set", @"Set cannot be null.");
			CheckItemTypes(types);
		}

		private void CheckItemTypes(ArchiveItemTypes types)
		{
			kvihj.CheckItemTypes(types, "types");
		}

		public event EventHandler<dqfwg> wfdgr
		{
			// Lock-free add: combine from a snapshot and install it only if the field still holds
			// that snapshot, else retry with the new value. If two threads subscribe at once, one
			// exchange fails and recombines, so neither handler is lost.
			add
			{
				EventHandler<dqfwg> current = problemHandlers;
				EventHandler<dqfwg> original;
				do
				{
					original = current;
					var combined = (EventHandler<dqfwg>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref problemHandlers, combined, original);
				} while (current != original);
			}
			// Removal uses the same retry loop with Delegate.Remove; removing a handler that was
			// never added leaves the field unchanged.
			remove
			{
				EventHandler<dqfwg> current = problemHandlers;
				EventHandler<dqfwg> original;
				do
				{
					original = current;
					var combined = (EventHandler<dqfwg>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref problemHandlers, combined, original);
				} while (current != original);
			}
		}

		public event EventHandler<jsiec> cndnt
		{
			// Same compare-and-swap scheme over progressHandlers; HasProgressHandlers reads this
			// field to decide whether progress arguments are built.
			add
			{
				EventHandler<jsiec> current = progressHandlers;
				EventHandler<jsiec> original;
				do
				{
					original = current;
					var combined = (EventHandler<jsiec>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref progressHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<jsiec> current = progressHandlers;
				EventHandler<jsiec> original;
				do
				{
					original = current;
					var combined = (EventHandler<jsiec>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref progressHandlers, combined, original);
				} while (current != original);
			}
		}

		public event EventHandler<rhsmw> vdcbb
		{
			// Same scheme over itemHandlers, which fmrme invokes.
			add
			{
				EventHandler<rhsmw> current = itemHandlers;
				EventHandler<rhsmw> original;
				do
				{
					original = current;
					var combined = (EventHandler<rhsmw>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref itemHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<rhsmw> current = itemHandlers;
				EventHandler<rhsmw> original;
				do
				{
					original = current;
					var combined = (EventHandler<rhsmw>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref itemHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Occurs when a password is needed to decrypt an item.</summary>
		public event EventHandler<pymav> tspmm
		{
			// Subscribing here makes AskForPassword raise an event instead of throwing at once;
			// the handler's choice in the arguments decides skip, cancel or retry.
			add
			{
				EventHandler<pymav> current = passwordNeededHandlers;
				EventHandler<pymav> original;
				do
				{
					original = current;
					var combined = (EventHandler<pymav>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref passwordNeededHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<pymav> current = passwordNeededHandlers;
				EventHandler<pymav> original;
				do
				{
					original = current;
					var combined = (EventHandler<pymav>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref passwordNeededHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Occurs when an asynchronous add operation completes.</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This event has been deprecated. Use Task API instead.")]
		public event EventHandler<ZipAddCompletedEventArgs> qfaxy
		{
			// Subscribing makes HasCompletionHandler true for AddFile, AddStream and AddItems
			// tasks, so StartTask marks their exceptions as observed.
			add
			{
				EventHandler<ZipAddCompletedEventArgs> current = addCompletedHandlers;
				EventHandler<ZipAddCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipAddCompletedEventArgs>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref addCompletedHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<ZipAddCompletedEventArgs> current = addCompletedHandlers;
				EventHandler<ZipAddCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipAddCompletedEventArgs>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref addCompletedHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Occurs when an asynchronous extract operation completes.</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This event has been deprecated. Use Task API instead.")]
		public event EventHandler<ZipExtractCompletedEventArgs> ihljs
		{
			// The extract completion event is raised by EndOperation for ExtractFile,
			// ExtractToStream and ExtractItems.
			add
			{
				EventHandler<ZipExtractCompletedEventArgs> current = extractCompletedHandlers;
				EventHandler<ZipExtractCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipExtractCompletedEventArgs>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref extractCompletedHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<ZipExtractCompletedEventArgs> current = extractCompletedHandlers;
				EventHandler<ZipExtractCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipExtractCompletedEventArgs>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref extractCompletedHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Occurs when an asynchronous move operation completes.</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This event has been deprecated. Use Task API instead.")]
		public event EventHandler<ZipMoveCompletedEventArgs> grrud
		{
			// Raised only for Move, whose arguments carry just the error and the canceled flag.
			add
			{
				EventHandler<ZipMoveCompletedEventArgs> current = moveCompletedHandlers;
				EventHandler<ZipMoveCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipMoveCompletedEventArgs>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref moveCompletedHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<ZipMoveCompletedEventArgs> current = moveCompletedHandlers;
				EventHandler<ZipMoveCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipMoveCompletedEventArgs>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref moveCompletedHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Occurs when an asynchronous delete operation completes.</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This event has been deprecated. Use Task API instead.")]
		public event EventHandler<ZipDeleteCompletedEventArgs> vimbf
		{
			// Raised for DeleteFile and DeleteItems with the counter object of the run.
			add
			{
				EventHandler<ZipDeleteCompletedEventArgs> current = deleteCompletedHandlers;
				EventHandler<ZipDeleteCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipDeleteCompletedEventArgs>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref deleteCompletedHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<ZipDeleteCompletedEventArgs> current = deleteCompletedHandlers;
				EventHandler<ZipDeleteCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipDeleteCompletedEventArgs>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref deleteCompletedHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Occurs when an asynchronous save operation completes.</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This event has been deprecated. Use Task API instead.")]
		public event EventHandler<ZipSaveCompletedEventArgs> hoede
		{
			// Raised for Save, including Task-based saves started through dyffm.
			add
			{
				EventHandler<ZipSaveCompletedEventArgs> current = saveCompletedHandlers;
				EventHandler<ZipSaveCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipSaveCompletedEventArgs>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref saveCompletedHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<ZipSaveCompletedEventArgs> current = saveCompletedHandlers;
				EventHandler<ZipSaveCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipSaveCompletedEventArgs>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref saveCompletedHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Occurs when an asynchronous listing of the archive content completes.</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This event has been deprecated. Use Task API instead.")]
		public event EventHandler<ZipGetItemsCompletedEventArgs> uhtoh
		{
			// Raised for GetItems with the collection, or null when the operation failed.
			add
			{
				EventHandler<ZipGetItemsCompletedEventArgs> current = getItemsCompletedHandlers;
				EventHandler<ZipGetItemsCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipGetItemsCompletedEventArgs>) Delegate.Combine(original, value);
					current = Interlocked.CompareExchange(ref getItemsCompletedHandlers, combined, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<ZipGetItemsCompletedEventArgs> current = getItemsCompletedHandlers;
				EventHandler<ZipGetItemsCompletedEventArgs> original;
				do
				{
					original = current;
					var combined = (EventHandler<ZipGetItemsCompletedEventArgs>) Delegate.Remove(original, value);
					current = Interlocked.CompareExchange(ref getItemsCompletedHandlers, combined, original);
				} while (current != original);
			}
		}

		/// <summary>Gets or sets default trace writer for all newly created instances. <see langword="Null"/> if messages should not be traced.</summary>
		public static ILogWriter fhjsr
		{
			// Initialize reads this only while constructing a logger, so changing it affects only
			// instances created afterwards.
			get { return defaultTraceWriter; }
			set { defaultTraceWriter = value; }
		}

		private static ILogWriter defaultTraceWriter;

		internal string FormatPathForLog(string path)
		{
			if (options.dzjsv)
			{
				// let the path contain only slashes (mask all other characters)
				pathBuilder.Length = 0;
				pathBuilder.Append(path);
				for (int i = 0; i < pathBuilder.Length; i++) if (pathBuilder[i] != '/' && pathBuilder[i] != '\\') pathBuilder[i] = '*';
				path = pathBuilder.ToString();
				pathBuilder.Length = 0;
			}
			return path;
		}

		/// <summary>
		/// Gets or sets the trace writer used for event logging.
		/// </summary>
		public ILogWriter axnhr
		{
			// Reads and replaces the writer of this instance's logger; unlike fhjsr, a change
			// applies at once.
			get { return logger.Logger; }
			set { logger.Logger = value; }
		}

		/// <summary>
		/// Gets current extended options for this archive instance.
		/// </summary>
		public qqxew Options
		{
			get { return options; }
		}

		/// <summary>
		/// Gets a value indicating whether the archive has already been closed.
		/// </summary>
		public bool yewvb
		{
			// Reports the disposed flag, which wlazy sets even while an operation is still
			// running.
			get { return disposed; }
		}

		/// <summary>
		/// Gets a value indicating whether the archive is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get { return readOnly; }
		}

		/// <summary>
		/// Gets a value indicating whether some asynchronous operation is pending.
		/// </summary>
		public bool vwocu
		{
			// True only while a Task or Begin-style operation is pending; synchronous operations
			// set busy and leave operationContext null.
			get { return operationContext != null; }
		}

		/// <summary>
		/// Gets a path to the archive file, or Null when a stream was opened instead of a file.
		/// </summary>
		public string FilePath
		{
			get { return archivePath; }
		}

		/// <summary>
		/// Gets or sets the mode of archive file update.
		/// </summary>
		public ArchiveSaveMode xlgwy
		{
			get { return saveMode; }
			// Setting the current value returns early without taking the operation lock.
			set
			{
				if (saveMode == value) return;
				kvihj.CheckSaveMode(value, "value");
				StartOperation(StringUtil.Format("Cannot set the {0} property because another operation is pending.", "SaveMode"));
				try
				{
					// Switching to Immediate is refused while the central directory holds changes
					// other than the initial one, because only changes written from then on would
					// be saved.
					if (saveMode != ArchiveSaveMode.Immediate && value == ArchiveSaveMode.Immediate && archiveDirectory.CentralDirectory.IsChanged && !archiveDirectory.CentralDirectory.IsInitialChange) throw new InvalidOperationException("There are some unsaved changes within the ZIP archive. Please call the Save method first.");
					// Both fields are set together so that SavesImmediately follows the new mode
					// at once.
					saveMode = writeMode = value;
				}
				finally
				{
					FinishOperation();
				}
			}
		}

		/// <summary>
		/// Gets or sets the level of the compression.
		/// </summary>
		/// <value>An integer between 0 and 9 (both inclusive). The default value is 6.</value>
		public int lvpvc
		{
			get { return compressionLevel; }
			// The range is 0-9 inclusive; 0 makes WriteEntry store new data uncompressed whatever
			// rwgse says.
			set
			{
				if (value < 0 || value > 9) throw lwgoi.sirmd("value", value, "Invalid compression level. Possible values are 0-9.");
				compressionLevel = value;
			}
		}

		/// <summary>
		/// Gets or sets the compression method. The default value is Deflate.
		/// </summary>
		public CompressionMethod rwgse
		{
			get { return compressionMethod; }
			// The enum check runs first; a defined method outside IsValidCompressionMethod then
			// gets UnsupportedFeature instead of an argument error.
			set
			{
				kvihj.CheckCompressionMethod(value, "value");
				if (IsValidCompressionMethod(value))
				{
					compressionMethod = value;
					return;
				}
				throw new ZipException("Compression method is not supported.", ArchiveProblemType.UnsupportedFeature);
			}
		}

		/// <summary>
		/// Gets or sets the encryption algorithm for the items added to the archive.
		/// </summary>
		public EncryptionAlgorithm wednj
		{
			get { return encryptionAlgorithm; }
			// None is allowed here; with None, jufex writes entries unencrypted even when a
			// password is set.
			set
			{
				CheckEncryptionAlgorithm(value, "value", true);
				encryptionAlgorithm = value;
			}
		}

		/// <summary>
		/// Checks run in this order: enum value, FIPS-only mode (which rejects Zip20 with a
		/// CryptographicException), support range 2-5, then the optional rule against None that
		/// thowz applies.
		/// </summary>
		private static void CheckEncryptionAlgorithm(EncryptionAlgorithm algorithm, string paramName, bool allowNone)
		{
			kvihj.CheckEncryptionAlgorithm(algorithm, paramName);
			if (CryptoHelper.UseFipsAlgorithmsOnly && algorithm == EncryptionAlgorithm.Zip20) throw new CryptographicException("Traditional PKWARE encryption is not available in FIPS mode.");
			if (algorithm != EncryptionAlgorithm.None && !IsAesOrZip20Algorithm(algorithm)) throw new ZipException("Encryption algorithm is not supported.", ArchiveProblemType.UnsupportedFeature);
			if (!allowNone && algorithm == EncryptionAlgorithm.None) throw new ArgumentException("Encryption algorithm cannot be None.", paramName);
		}

		/// <summary>
		/// Gets or sets the password used for archive encryption and decryption.
		/// </summary>
		/// <remarks>
		/// The archive password is not stored anywhere within the archive, so it should be remembered by the caller.
		/// </remarks>
		public string jcjxq
		{
			get { return password; }
			// Encoding with options.dvpev and decoding back must give the same text; a character
			// the encoding cannot represent comes back changed, the ordinal comparison fails and
			// the password is refused. Null skips the check and clears both password fields.
			set
			{
				if (value != null)
				{
					// kontrola textu hesla
					Encoding encoding = options.dvpev;
					byte[] bytes = encoding.GetBytes(value);
					string decoded = encoding.GetString(bytes, 0, bytes.Length);
					if (String.CompareOrdinal(decoded, value) != 0) throw new ZipException("Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.", ArchiveProblemType.PasswordInconsistence);
				}

				// operationPassword is updated as well, so a password set during an operation is
				// used by the rest of it.
				password = operationPassword = value;
			}
		}

		/// <summary>
		/// Gets or sets the archive comment.
		/// </summary>
		public string Comment
		{
			get
			{
				// Under the lock a disposed archive returns null instead of touching a directory
				// that may have been released.
				lock (syncRoot)
				{
					return disposed ? null : archiveDirectory.EndRecord.Comment;
				}
			}
			set
			{
				// The read-only check comes before StartOperation, so it also throws while another
				// operation is running.
				if (readOnly) throw new InvalidOperationException(StringUtil.Format("Cannot set the {0} property because the ZIP archive is not open for writing.", "Comment"));
				StartOperation(StringUtil.Format("Cannot set the {0} property because another operation is pending.", "Comment"));
				try
				{
					archiveDirectory.EndRecord.Comment = value;
				}
				finally
				{
					FinishOperation();
				}
			}
		}

		/// <summary>
		/// Gets the item with the specified archive path, or Null if it does not exist.
		/// </summary>
		public ZipItem this[string archivePath]
		{
			// Goes through vlrih, which takes the operation lock, so the indexer throws while
			// another operation is busy.
			get { return vlrih(archivePath); }
		}

		/// <summary>
		/// Interrupts current ZIP operation. Thread-safe.
		/// </summary>
		/// <remarks>
		/// The interruption is checked after every block of 49152 bytes is processed.
		/// </remarks>
		public void lqoni()
		{
			// Only an operation in progress can be canceled; a request while idle is dropped, and
			// FinishOperation clears the flag after each operation.
			lock (syncRoot)
			{
				if (busy) cancelRequested = true;
			}
		}

		/// <summary>
		/// Gets the item with specified archive path, or Null if it does not exist.
		/// </summary>
		public ZipItem vlrih(string p0)
		{
			// Looks up the raw path without normalizing it, and takes the operation lock for the
			// lookup.
			return FindItem(p0, true);
		}

		/// <summary>
		/// lockArchive false is for callers already inside an operation; calling StartOperation
		/// there would find busy set and throw.
		/// </summary>
		internal ZipItem FindItem(string path, bool lockArchive)
		{
			if (path == null) throw new ArgumentNullException("archivePath", @"Path cannot be null.");
			if (path.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archivePath");

			if (lockArchive) StartOperation();
			try
			{
				return archiveDirectory.CentralDirectory.FindItem(path);
			}
			finally
			{
				if (lockArchive) FinishOperation();
			}
		}

		/// <summary>
		/// Saves the archive file.
		/// </summary>
		public void cgpiq()
		{
			// Auto lets SaveInternal decide between writing changes and shrinking.
			SaveArchive(ArchiveOperation.Save, ArchiveSaveAction.Auto, true);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public void exljq(ArchiveSaveAction p0)
		{
			SaveArchive(ArchiveOperation.Save, p0, true);
		}

		/// <summary>
		/// Checks run in this order: disposed, action value, read-only.
		/// </summary>
		private void CheckCanSave(ArchiveSaveAction action)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			kvihj.CheckSaveAction(action, "action");
			if (readOnly) throw new InvalidOperationException(@"Cannot save the ZIP archive because it is not open for writing.");
		}

		/// <returns>Whether the archive has been saved. <see langword="False"/> is returned in streaming mode unless shrinking was requested.</returns>
		[AsyncMethodAttribute(EventBasedStyle = true)]
		private bool SaveArchive(ArchiveOperation operation, ArchiveSaveAction action, bool lockArchive)
		{
			// Internal callers pass lockArchive false because they already hold the operation; the
			// public entry points pass true.
			CheckCanSave(action);
			return SaveInternal(operation, action, lockArchive);
		}

		/// <summary>
		/// Auto becomes Shrink when the directory State is kqugd.dufao. In Immediate mode only
		/// Shrink writes anything, so Auto in any other state returns false. In Delayed mode Shrink
		/// calls ShrinkAndSave and every other action calls SaveChanges.
		/// </summary>
		private bool SaveInternal(ArchiveOperation operation, ArchiveSaveAction action, bool lockArchive)
		{
			if (lockArchive) StartOperation();
			try
			{
				if (action == ArchiveSaveAction.Auto) if (archiveDirectory.State == gxmkg.kqugd.dufao) action = ArchiveSaveAction.Shrink;

				if (SavesImmediately)
				{
					// streaming output mode - only shrinking allowed
					if (action == ArchiveSaveAction.Shrink) archiveDirectory.ShrinkAndSave(operation, ufprz.rxdzk);
					else return false;
				}
				else
				{
					// random access save mode
					if (action == ArchiveSaveAction.Shrink) archiveDirectory.ShrinkAndSave(operation, ufprz.nbvxn);
					else archiveDirectory.SaveChanges();
				}

				// Logs the archive start, end-record position, archive end and stream length after
				// a save.
				LogFormat(LogLevel.Verbose, "ZIP archive saved (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).",
					archiveDirectory.EndRecord.ArchiveStart, archiveDirectory.EndRecord.EndRecordPosition,
					archiveDirectory.EndRecord.ArchiveEnd, ArchiveStream.Length);
				return true;
			}
			finally
			{
				if (lockArchive) FinishOperation();
			}
		}

		/// <summary>
		/// Checks the structure of the archive and returns the problems found.
		/// </summary>
		public xntlz dgxkh()
		{
			// A writable archive with unsaved changes is refused, and the code in the message
			// tells which check fired: 1 for the directory state, 2 for a changed central
			// directory, 3 for a modified entry, 4 for a dirty local header.
			StartOperation();
			try
			{
				if (!readOnly)
				{
					if (archiveDirectory.State == gxmkg.kqugd.dufao) throw new InvalidOperationException(StringUtil.Format("Cannot perform operation because there are some unsaved changes (0x{0:x4}).", 0x1));
					if (archiveDirectory.CentralDirectory.IsChanged && !archiveDirectory.CentralDirectory.IsInitialChange) throw new InvalidOperationException(StringUtil.Format("Cannot perform operation because there are some unsaved changes (0x{0:x4}).", 0x2));
					for (int i = 0; i < archiveDirectory.CentralDirectory.Count; i++)
					{
						rnpvl entry = archiveDirectory.CentralDirectory[i];
						if (entry.IsModified) throw new InvalidOperationException(StringUtil.Format("Cannot perform operation because there are some unsaved changes (0x{0:x4}).", 0x3));
						if (entry.HasLocalHeader)
						{
							if (entry.LocalHeader.IsDirty) throw new InvalidOperationException(StringUtil.Format("Cannot perform operation because there are some unsaved changes (0x{0:x4}).", 0x4));
						}
					}
				}
				// Runs the static zvrwm on the same stream; it opens a second instance with
				// LeaveOpen, so this archive's stream stays open afterwards.
				return zvrwm(ArchiveStream);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Gets a value that indicates whether a specified archive path refers to an existing file.
		/// </summary>
		public bool yosim(string p0)
		{
			// The raw path is passed to FindItem; the result is true only when an item exists and
			// is a file.
			if (p0 == null) throw new ArgumentNullException("archiveFilePath", @"Path cannot be null.");
			if (p0.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveFilePath");

			StartOperation();
			try
			{
				var item = archiveDirectory.CentralDirectory.FindItem(p0);
				return (item != null && item.IsFile);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Gets a value that indicates whether a specified archive path refers to an existing directory.
		/// </summary>
		public bool qaiey(string p0)
		{
			// Same lookup as yosim, but true only for a directory item.
			if (p0 == null) throw new ArgumentNullException("archiveDirectoryPath", @"Path cannot be null.");
			if (p0.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveDirectoryPath");

			StartOperation();
			try
			{
				var item = archiveDirectory.CentralDirectory.FindItem(p0);
				return (item != null && item.IsDirectory);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Creates a directory within a ZIP archive.
		/// </summary>
		public ZipItem wgbxl(string p0)
		{
			// Path, invalid characters and read-only state are checked before the operation lock
			// is taken.
			if (p0 == null) throw new ArgumentNullException("archiveDirectoryPath", @"Path cannot be null.");
			if (p0.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveDirectoryPath");
			if (p0.IndexOfAny(options.InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "archiveDirectoryPath");
			if (readOnly) throw new InvalidOperationException("Cannot create directory because the ZIP archive is not open for writing.");

			StartOperation();
			try
			{
				if (SavesImmediately)
				{
					// In Immediate mode the directory is created with the nbvxn mode and the
					// stream is not truncated.
					return ybhjy(p0, null, ufprz.nbvxn);
				}

				ZipItem item = ybhjy(p0, null, ufprz.pinei);
				// In Delayed mode the stream is cut to the end recorded in EndRecord.ArchiveEnd
				// after the entry is added.
				ArchiveStream.SetLength(archiveDirectory.EndRecord.ArchiveEnd);
				return item;
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Any existing item at the path is an error, with a different message for the root, a
		/// directory and a file; otherwise the directory entry is added with metadata built from
		/// sourcePath.
		/// </summary>
		internal ZipItem ybhjy(string path, string sourcePath, ufprz mode)
		{
			// kontrola existence
			ZipItem item = archiveDirectory.CentralDirectory.FindItem(path);
			if (item != null)
			{
				if (item.IsRootDirectory) throw new ZipException("Cannot create directory because specified path refers to the root directory.", ArchiveProblemType.InvalidPath);
				if (item.IsDirectory) throw new ZipException(StringUtil.Format("Directory with the same name already exists within the ZIP archive ('{0}').", item.Path), ArchiveProblemType.InvalidPath);
				throw new ZipException(StringUtil.Format("File with the same name already exists within the ZIP archive ('{0}').", item.Path), ArchiveProblemType.InvalidPath);
			}

			// vytvareni zaznamu
			if (IsLogEnabled(LogLevel.Debug)) LogFormat(LogLevel.Debug, "Creating new directory in ZIP archive '{0}'.", FormatPathForLog(path));
			return archiveDirectory.AddDirectory(path, new sczmh(sourcePath, false), mode);
		}

		public tmgqa brfmr(string p0)
		{
			// Auto save action for a single-file delete.
			return kjfvj(p0, ArchiveSaveAction.Auto);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa kjfvj(string p0, ArchiveSaveAction p1)
		{
			// NonRecursive is passed only so that the wildcard checks run in that mode;
			// DeleteFileCore then looks up a single item.
			CheckDeleteArguments(p0, TraversalMode.NonRecursive, p1);
			return DeleteFileCore(p0, p1);
		}

		/// <summary>
		/// The path is normalized before lookup; directories and other non-file items are refused,
		/// and a fresh counter object receives the result.
		/// </summary>
		private tmgqa DeleteFileCore(string path, ArchiveSaveAction action)
		{
			StartOperation();
			try
			{
				path = NormalizeArchivePath(path);

				// overeni existence zaznamu
				ZipItem item = archiveDirectory.CentralDirectory.FindItem(path);
				if (item == null) throw new ZipException(StringUtil.Format("Could not find a part of the archive path ('{0}').", path), ArchiveProblemType.ItemNotFound, path, null);
				if (item.IsDirectory) throw new InvalidOperationException(StringUtil.Format("Cannot delete file because it is a directory ('{0}').", path));
				if (!item.IsFile) throw new InvalidOperationException(StringUtil.Format("Cannot delete file because it is not a file ('{0}').", path));

				operationResult = new tmgqa();
				RaiseProgress(ArchiveOperation.Delete, ArchiveOperationStep.FileChecking, path, null, -1L, null, 0L);
				DeleteItem(item, path, action);

				return operationResult;
			}
			finally
			{
				FinishOperation();
			}
		}

		public tmgqa ivbop(string p0)
		{
			// NonRecursive and Auto are the defaults of the mask delete.
			return ilpni(p0, TraversalMode.NonRecursive, ArchiveSaveAction.Auto);
		}

		public tmgqa cdaey(string p0, TraversalMode p1)
		{
			return ilpni(p0, p1, ArchiveSaveAction.Auto);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa ilpni(string p0, TraversalMode p1, ArchiveSaveAction p2)
		{
			CheckDeleteArguments(p0, p1, p2);
			var source = CreateItemSource(p0, p1, ArchiveOperation.Delete);
			return DeleteItemsCore(source, p2);
		}

		public tmgqa bvkyi(PathPatternSet p0)
		{
			return rqszu(p0, ArchiveSaveAction.Auto);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa rqszu(PathPatternSet p0, ArchiveSaveAction p1)
		{
			CheckDeleteSet(p0, p1);
			var source = CreateItemSource(p0);
			return DeleteItemsCore(source, p1);
		}

		/// <summary>
		/// Passes a null parent, so the worker walks from the source alone rather than from one
		/// item's subtree.
		/// </summary>
		private tmgqa DeleteItemsCore(yjxaw source, ArchiveSaveAction action)
		{
			StartOperation();
			try
			{
				return lmiaz(null, source, action);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Forces Delayed while the worker deletes, so each uwpup call uses pinei rather than
		/// rxdzk. On a ZipException every entry is marked for rewrite. If the configured mode is
		/// Immediate and every inner exception is a ZipException, the directory is saved with rxdzk
		/// before the error is rethrown. Afterwards, an Immediate archive or a Shrink request
		/// saves.
		/// </summary>
		internal tmgqa lmiaz(ZipItem parent, yjxaw source, ArchiveSaveAction action)
		{
			try
			{
				// inicializace
				writeMode = ArchiveSaveMode.Delayed;
				operationResult = new tmgqa();
				var worker = new uuzlp(this);

				// provadime mazani
				worker.wpcze(parent, source);
			}
			catch (ZipException ex)
			{
				// soubor zriznout na maximalni platnou delku - aby byl OK struktura archivu
				archiveDirectory.CentralDirectory.MarkAllForRewrite();

				// This checks the configured save mode (xlgwy), not SavesImmediately, because writeMode has
				// been switched temporarily at this point.
				if (xlgwy == ArchiveSaveMode.Immediate)
				{
					ZipException inner = ex;
					while (inner.InnerException != null)
					{
						// A non-ZipException anywhere in the chain rethrows the original exception
						// without writing the directory.
						if (inner.InnerException is ZipException) inner = (ZipException) inner.InnerException;
						else throw;
					}

					archiveDirectory.CentralDirectory.Save(ufprz.rxdzk);
				}
				throw;
			}
			finally
			{
				// Restored before the save below, so SavesImmediately there reflects the
				// configured mode again.
				writeMode = xlgwy;
			}

			// save archive if requested
			if (SavesImmediately || action == ArchiveSaveAction.Shrink)
			{
				bool saved = SaveArchive(ArchiveOperation.Delete, action, false);
				// In Immediate mode a save that returns false (an action other than Shrink outside
				// state dufao) still writes the central directory with rxdzk.
				if (SavesImmediately && !saved) archiveDirectory.CentralDirectory.Save(ufprz.rxdzk);
			}

			return operationResult;
		}

		/// <summary>
		/// Deletes an item and what its path selects in the given mode, by building a delete source
		/// from the item's path and handing both to lmiaz.
		/// </summary>
		internal tmgqa dwibf(ZipItem item, TraversalMode mode, ArchiveSaveAction action)
		{
			return lmiaz(item, CreateItemSource(item.Path, mode, ArchiveOperation.Delete), action);
		}

		/// <summary>
		/// The entry is removed with rxdzk in Immediate mode and with pinei otherwise. Counters are
		/// raised only for files and only when count is true; AddEntry's overwrite passes false so
		/// a replaced file is not counted as deleted.
		/// </summary>
		internal void uwpup(ZipItem item, bool count)
		{
			if (IsLogEnabled(LogLevel.Debug)) LogFormat(LogLevel.Debug, "Deleting item from ZIP archive '{0}'.", FormatPathForLog(item.Path));

			archiveDirectory.DeleteEntry(item.Entry, SavesImmediately ? ufprz.rxdzk : ufprz.pinei);
			if (item.IsFile & count)
			{
				operationResult.jcqgg++;
				operationResult.eprmy += item.CompressedLength;
				operationResult.iixbs += item.Length;
			}
		}

		/// <summary>
		/// Reports FileProcessing, deletes, then reports either FileDeleted or FileProcessingFailed
		/// from the finally block. Error recovery matches lmiaz but tests SavesImmediately, because
		/// writeMode was not switched here.
		/// </summary>
		private void DeleteItem(ZipItem item, string path, ArchiveSaveAction action)
		{
			// event - item deleting
			RaiseProgress(ArchiveOperation.Delete, ArchiveOperationStep.FileProcessing, path, null, item.Length, item.LastWriteTime, 0L);

			ArchiveOperationStep state = ArchiveOperationStep.FileProcessingFailed;
			try
			{
				uwpup(item, true);
				state = ArchiveOperationStep.FileDeleted;
			}
			catch (ZipException ex)
			{
				// soubor zriznout na maximalni platnou delku - aby byl OK struktura archivu
				archiveDirectory.CentralDirectory.MarkAllForRewrite();

				if (SavesImmediately)
				{
					ZipException inner = ex;
					while (inner.InnerException != null)
					{
						if (inner.InnerException is ZipException) inner = (ZipException) inner.InnerException;
						else throw;
					}

					archiveDirectory.CentralDirectory.Save(ufprz.rxdzk);
				}
				throw;
			}
			finally
			{
				// event - delete completed
				RaiseProgress(ArchiveOperation.Delete, state, path, null, item.Length, item.LastWriteTime, bytesTransferred);
			}

			// save archive if requested
			if (SavesImmediately || action == ArchiveSaveAction.Shrink)
			{
				bool saved = SaveArchive(ArchiveOperation.Delete, action, false);
				if (SavesImmediately && !saved) archiveDirectory.CentralDirectory.Save(ufprz.rxdzk);
			}
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public void jofey(string p0, string p1)
		{
			// Arguments are checked before MoveCore takes the lock, so invalid input throws
			// without claiming the archive.
			CheckMoveArguments(p0, p1);
			MoveCore(p0, p1);
		}

		/// <summary>
		/// Looks up the raw fromPath and refuses the root. A target ending in a slash or backslash
		/// gets the source's file name appended; for example, "a/b.txt" moved to "dir/" becomes
		/// "dir/b.txt". The target is sanitized before MoveItem runs.
		/// </summary>
		private void MoveCore(string fromPath, string toPath)
		{
			StartOperation();
			try
			{
				ZipItem item = archiveDirectory.CentralDirectory.FindItem(fromPath);
				if (item == null) throw new ZipException(StringUtil.Format("Could not find a part of the archive path ('{0}').", fromPath), ArchiveProblemType.ItemNotFound);
				if (item.IsRootDirectory) throw new ArgumentException("Cannot move or rename root directory.", "fromPath");
				if (toPath[toPath.Length - 1] == '/' || toPath[toPath.Length - 1] == '\\') toPath += Path.GetFileName(fromPath);
				toPath = wsuma.SanitizePath(options, toPath, false);
				archiveDirectory.MoveItem(item, toPath);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Checks run in this order: disposed, both paths null or blank, invalid characters in the
		/// target, read-only.
		/// </summary>
		private void CheckMoveArguments(string fromPath, string toPath)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			if (fromPath == null) throw new ArgumentNullException("fromPath", @"Path cannot be null.");
			if (fromPath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "fromPath");
			if (toPath == null) throw new ArgumentNullException("toPath", @"Path cannot be null.");
			if (toPath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "toPath");
			if (toPath.IndexOfAny(options.InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "toPath");
			if (readOnly) throw new InvalidOperationException(@"Cannot move or rename items because the ZIP archive is not open for writing.");
		}

		public tmgqa rsgro(string p0)
		{
			// With no target path given, the file goes into the archive root.
			return frztu(p0, Options.DirectorySeparator);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa frztu(string p0, string p1)
		{
			// ThrowException is the default when an item already exists.
			return tvlqz(p0, p1, ActionOnExistingFiles.ThrowException);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa tvlqz(string p0, string p1, ActionOnExistingFiles p2)
		{
			CheckAddFileArguments(p0, p1, p2);
			return AddFileCore(p0, p1, p2);
		}

		/// <summary>
		/// Corrects the local path and normalizes the archive path, and appends the source file
		/// name when the archive path ends with the first separator; for example, "C:\\data\\a.txt"
		/// with "/docs/" becomes "/docs/a.txt". The source is opened read-only and always closed
		/// after AddEntry.
		/// </summary>
		private tmgqa AddFileCore(string sourceFilePath, string archiveFilePath, ActionOnExistingFiles action)
		{
			StartOperation();
			try
			{
				// normalizace cest
				sourceFilePath = FileSystemHelper.CorrectPath(sourceFilePath);
				archiveFilePath = NormalizeArchivePath(archiveFilePath);
				if (archiveFilePath[archiveFilePath.Length - 1] == Options.SeparatorChars[0]) archiveFilePath += Path.GetFileName(sourceFilePath);

				// inicializace
				operationResult = new tmgqa();
				RaiseProgress(ArchiveOperation.Add, ArchiveOperationStep.FileChecking, archiveFilePath, sourceFilePath, -1L, null, 0L);

				Stream source;
				try
				{
					source = OpenFile(sourceFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
				catch (UnauthorizedAccessException ex)
				{
					// Opening a directory as a file fails with UnauthorizedAccessException; it is
					// reported as an InvalidPath ZipException pointing to the Add method, and
					// other access errors are rethrown unchanged.
					if (FileSystemHelper.IsDirectoryExisting(sourceFilePath)) throw new ZipException(StringUtil.Format("Specified path refers to a directory ('{0}'). Use the ZipArchive.Add method instead.", sourceFilePath), ex, ArchiveProblemType.InvalidPath, archiveFilePath, sourceFilePath);
					throw;
				}

				try
				{
					// prenos souboru
					AddEntry(source, GetStreamLength(source, false), sourceFilePath, archiveFilePath, new sczmh(sourceFilePath, true), action);
				}
				finally
				{
					source.Close();
				}
				return operationResult;
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Besides null, blank and invalid-character checks, it refuses a source whose corrected
		/// path equals the archive path, compared without regard to case.
		/// </summary>
		private void CheckAddFileArguments(string sourceFilePath, string archivePath, ActionOnExistingFiles action)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			if (sourceFilePath == null) throw new ArgumentNullException("sourceFilePath", @"Path cannot be null.");
			if (sourceFilePath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "sourceFilePath");
			kvihj.CheckActionOnExistingFiles(action, "defaultActionOnExistingFiles");
			if (archivePath != null)
			{
				if (archivePath.Trim().Length == 0) throw new ArgumentException(StringUtil.Format("Path cannot be empty (use '{0}' for the root directory).", Options.DirectorySeparator), "archivePath");
				if (archivePath.IndexOfAny(options.InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "archivePath");
			}
			if (readOnly) throw new InvalidOperationException(@"Cannot add files because the ZIP archive is not open for writing.");
			if (this.archivePath != null && this.archivePath.Equals(FileSystemHelper.CorrectPath(sourceFilePath), StringComparison.OrdinalIgnoreCase)) throw new InvalidOperationException(@"Cannot add the file that represents the ZIP archive itself.");
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa ralry(Stream p0, string p1)
		{
			// Stream additions default to throwing when the target already exists.
			return jrckf(p0, p1, ActionOnExistingFiles.ThrowException);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa jrckf(Stream p0, string p1, ActionOnExistingFiles p2)
		{
			CheckAddStreamArguments(p0, p1, p2);
			return AddStreamCore(p0, p1, p2);
		}

		/// <summary>
		/// Normalizes the archive path. On a copy target, creation, last-write and access times
		/// come from the source entry; other streams get empty metadata.
		/// </summary>
		private tmgqa AddStreamCore(Stream input, string archiveFilePath, ActionOnExistingFiles action)
		{
			StartOperation();
			try
			{
				// nastaveni vychozi cesty v archivu
				archiveFilePath = NormalizeArchivePath(archiveFilePath);

				// inicializace
				operationResult = new tmgqa();
				RaiseProgress(ArchiveOperation.Add, ArchiveOperationStep.FileChecking, archiveFilePath, null, -1L, null, 0L);

				long length = GetStreamLength(input, false);

				// prevzeti casovych udaju ze zdrojove polozky
				var metadata = new sczmh();
				if (HasSourceEntry)
				{
					metadata.cmqej = sourceEntry.syxdn;
					metadata.wcnez = sourceEntry.sjkpa;
					metadata.pzcgn = sourceEntry.pwsmp;
				}

				AddEntry(input, length, null, archiveFilePath, metadata, action);
				return operationResult;
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// The archive path must not end with a separator, because a stream has no file name to
		/// append. A stream backed by the archive file itself is refused. The three conditional
		/// overwrite actions need a local file to compare, so they are rejected for streams that
		/// have no file name.
		/// </summary>
		private void CheckAddStreamArguments(Stream input, string archiveFilePath, ActionOnExistingFiles action)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			if (input == null) throw new ArgumentNullException("inputStream", @"Stream cannot be null.");
			if (!input.CanRead) throw new InvalidOperationException(@"Input stream is not opened for reading.");
			if (archiveFilePath == null) throw new ArgumentNullException("archiveFilePath", @"Path cannot be null.");
			if (archiveFilePath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveFilePath");
			if (archiveFilePath.IndexOfAny(options.InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "archiveFilePath");
			if (archiveFilePath[archiveFilePath.Length - 1] == '/' || archiveFilePath[archiveFilePath.Length - 1] == '\\') throw new ArgumentException(StringUtil.Format("Invalid path to a file ('{0}').", archiveFilePath), "archiveFilePath");
			if (readOnly) throw new InvalidOperationException(@"Cannot add files because the ZIP archive is not open for writing.");
			kvihj.CheckActionOnExistingFiles(action, "defaultActionOnExistingFiles");

			// je zadany stream souborovy?
			string localPath = FileSystemHelper.GetStreamFileName(input);
			if (localPath != null && archivePath != null && archivePath.Equals(localPath, StringComparison.OrdinalIgnoreCase)) throw new InvalidOperationException(@"Cannot add the file that represents the ZIP archive itself.");
			if (localPath == null)
			{
				switch (action)
				{
					case ActionOnExistingFiles.OverwriteDifferentChecksum:
					case ActionOnExistingFiles.OverwriteDifferentSize:
					case ActionOnExistingFiles.OverwriteOlder:
						throw new ArgumentException(StringUtil.Format("ActionOnExistingFiles '{0}' is not allowed when using non-file streams.", action), "defaultActionOnExistingFiles");
				}
			}
		}

		public tmgqa ufztq(string p0)
		{
			// Defaults: archive root, Recursive traversal, Copy, and throwing when an item exists.
			return kmbnm(p0, null, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public tmgqa rraqs(PathPatternSet p0)
		{
			return nwbdp(p0, null, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public tmgqa ujqlq(string p0, string p1)
		{
			return kmbnm(p0, p1, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public tmgqa dedxg(PathPatternSet p0, string p1)
		{
			return nwbdp(p0, p1, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public tmgqa vayoe(string p0, string p1, TraversalMode p2)
		{
			return kmbnm(p0, p1, p2, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa kmbnm(string p0, string p1, TraversalMode p2, TransferMethod p3, ActionOnExistingFiles p4)
		{
			// The source is checked with local separators, since add paths point to the local file
			// system.
			CheckAddArguments(p0, p1, p2, p3, p4);
			var source = CreateItemSource(p0, p2, ArchiveOperation.Add);
			return AddItemsCore(source, p1, p3, p4);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa nwbdp(PathPatternSet p0, string p1, TransferMethod p2, ActionOnExistingFiles p3)
		{
			CheckAddSet(p0, p1, p2, p3);
			var source = CreateItemSource(p0);
			return AddItemsCore(source, p1, p2, p3);
		}

		/// <summary>
		/// A null target directory becomes the root. In Immediate mode pending changes are
		/// shrink-saved first, then the worker runs in Delayed mode with the same error recovery as
		/// lmiaz. At the end Immediate mode shrink-saves once, while Delayed mode cuts the stream
		/// to ArchiveEnd and flushes.
		/// </summary>
		private tmgqa AddItemsCore(yjxaw source, string archiveDirectoryPath, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			StartOperation();
			try
			{
				try
				{
					if (archiveDirectoryPath == null) archiveDirectoryPath = Options.DirectorySeparator; // default value
					// Saving before the switch to Delayed writes out the state left by earlier
					// immediate changes before the batch begins.
					if (SavesImmediately) SaveArchive(ArchiveOperation.Add, ArchiveSaveAction.Shrink, false);

					// inicializace
					writeMode = ArchiveSaveMode.Delayed;
					operationResult = new tmgqa();
					var worker = new uuzlp(this);

					// provadime pridavani zaznamu
					worker.zmkjp(ArchiveOperation.Add, source, archiveDirectoryPath, transferMethod, action);
				}
				catch (ZipException ex)
				{
					// soubor zriznout na maximalni platnou delku - aby byl OK struktura archivu
					archiveDirectory.CentralDirectory.MarkAllForRewrite();

					if (xlgwy == ArchiveSaveMode.Immediate)
					{
						ZipException inner = ex;
						while (inner.InnerException != null)
						{
							if (inner.InnerException is ZipException) inner = (ZipException) inner.InnerException;
							else throw;
						}

						archiveDirectory.CentralDirectory.Save(ufprz.rxdzk);
					}
					throw;
				}
				finally
				{
					writeMode = xlgwy;
				}

				if (SavesImmediately)
				{
					// zapsat centralni adresar a ulozit zmeny
					SaveArchive(ArchiveOperation.Add, ArchiveSaveAction.Shrink, false);
				}
				else
				{
					ArchiveStream.SetLength(archiveDirectory.EndRecord.ArchiveEnd);
					ArchiveStream.Flush();
				}

				return operationResult;
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Settles a name clash first, then writes the entry. SkipAll and the conditional actions
		/// can return early with nothing added and no progress event. Rename derives a new name
		/// with rbjyh.yzdub and loops until the name is free. A directory or the root at the target
		/// path is always an error.
		/// </summary>
		private void AddEntry(Stream input, long length, string sourcePath, string archiveFilePath, sczmh metadata, ActionOnExistingFiles action)
		{
			// kontrola existence souboru v ZIP archivu
			ZipItem existing;
			ArchiveOperationStep state;
			ZipException error;

			while (true)
			{
				// A copy target skips the lookup, so its entries are added without clash handling.
				existing = HasSourceEntry ? null : archiveDirectory.CentralDirectory.FindItem(archiveFilePath);
				if (existing != null)
				{
					bool overwrite = false;
					switch (action)
					{
						case ActionOnExistingFiles.ThrowException:
							break;
						case ActionOnExistingFiles.SkipAll:
							return;
						case ActionOnExistingFiles.OverwriteAll:
							overwrite = true;
							break;
						case ActionOnExistingFiles.OverwriteOlder:
						case ActionOnExistingFiles.OverwriteDifferentSize:
						case ActionOnExistingFiles.OverwriteDifferentChecksum:
							string localPath = FileSystemHelper.GetStreamFileName(input);
							// Streams without a file name cannot be compared;
							// CheckAddStreamArguments normally rejects these actions before this
							// point.
							if (localPath == null) throw new ZipException("Invalid ActionOnExistingFiles value - cannot check overwrite condition from a non-file stream.", ArchiveProblemType.InternalError);
							var fileInfo = new LocalItem(localPath);
							switch (action)
							{
								case ActionOnExistingFiles.OverwriteDifferentChecksum:
									if (existing.Length == ((FileSystemItem) fileInfo).Length && existing.vlfjh == fileInfo.CalculateChecksum()) return;
									break;
								case ActionOnExistingFiles.OverwriteDifferentSize:
									if (existing.Length == ((FileSystemItem) fileInfo).Length) return;
									break;
								case ActionOnExistingFiles.OverwriteOlder:
									// The local file is the first argument here, the reverse of
									// ExtractItemToFile. A result of zero or less skips the file,
									// while a null result compares false and the file is
									// overwritten.
									int? comparison = PlatformUtils.CompareTimes(((FileSystemItem) fileInfo).LastWriteTime, existing.LastWriteTime, TimeComparisonGranularity.TwoSeconds);
									if (comparison <= 0) return;
									break;
							}
							overwrite = true;
							break;

						case ActionOnExistingFiles.Rename:
							string fileName = Path.GetFileName(archiveFilePath);
							// Only the file-name part is replaced and the directory prefix is
							// kept; the loop then looks up the new name again.
							archiveFilePath = archiveFilePath.Substring(0, archiveFilePath.Length - fileName.Length) + rbjyh.yzdub(fileName);
							continue;

						default:
							throw new ZipException("Invalid ActionOnExistingFiles value.", ArchiveProblemType.InternalError);
					}

					// adresare nepatri do techto akci
					if (existing.IsRootDirectory) throw new ZipException("Cannot add file because specified path refers to the root directory.", ArchiveProblemType.FileExists, archiveFilePath, sourcePath);
					// Directories are refused even with an overwrite action, so a file can never
					// replace a directory.
					if (existing.IsDirectory) throw new ZipException(StringUtil.Format("Directory with the same name already exists within the ZIP archive ('{0}').", existing.Path), ArchiveProblemType.FileExists, archiveFilePath, sourcePath);

					if (overwrite)
					{
						// mazani
						try
						{
							// Deleted in Delayed mode without counting, so the old entry is not
							// reported as deleted; in Immediate mode a shrink-save follows at
							// once.
							writeMode = ArchiveSaveMode.Delayed;
							uwpup(existing, false);
						}
						finally
						{
							writeMode = xlgwy;
						}

						if (SavesImmediately) SaveArchive(ArchiveOperation.Add, ArchiveSaveAction.Shrink, false);
					}
					else
					{
						// Reached for ThrowException, after the directory checks above.
						throw new ZipException(StringUtil.Format("File with the same name already exists within the ZIP archive ('{0}').", existing.Path), ArchiveProblemType.FileExists, archiveFilePath, sourcePath);
					}
				}
				break;
			}

			// event - begin
			RaiseProgress(ArchiveOperation.Add, ArchiveOperationStep.FileProcessing, archiveFilePath, sourcePath, length, metadata.cmqej, 0L);

			state = ArchiveOperationStep.FileProcessingFailed;
			error = null;
			try
			{
				// kopirovani souboru do ZIP archivu a zapis do centralniho adresare
				WriteEntry(input, length, sourcePath, archiveFilePath, metadata, SavesImmediately ? ufprz.rxdzk : ufprz.pinei, jsiec.hylxp(ArchiveOperation.Add, archiveFilePath, sourcePath, length, metadata.cmqej));

				state = ArchiveOperationStep.FileProcessed;
			}
			catch (ZipException ex)
			{
				error = ex;

				// soubor zriznout na maximalni platnou delku - aby byl OK struktura archivu
				archiveDirectory.CentralDirectory.MarkAllForRewrite();

				if (SavesImmediately)
				{
					ZipException inner = ex;
					// In streaming mode the directory is rewritten only if every exception in the
					// inner chain is a ZipException. Any other inner exception leaves it unchanged.
					while (true)
					{
						if (inner.InnerException == null)
						{
							archiveDirectory.CentralDirectory.Save(ufprz.rxdzk);
							break;
						}

						if (!(inner.InnerException is ZipException)) break;
						inner = (ZipException) inner.InnerException;
					}
				}
			}
			finally
			{
				// event - konec
				RaiseProgress(ArchiveOperation.Add, state, archiveFilePath, sourcePath, length, metadata.cmqej, bytesTransferred);
			}

			// A ZipException is rethrown wrapped only after the final progress event; other
			// exception types propagate directly without the recovery step.
			if (error != null) throw new ZipException(error);

			if (!SavesImmediately)
			{
				// In Delayed mode the stream is cut to the recorded archive end and flushed after
				// each file.
				ArchiveStream.SetLength(archiveDirectory.EndRecord.ArchiveEnd);
				ArchiveStream.Flush();
			}
		}

		/// <summary>
		/// Opens a local file, writes it as a new entry in pinei mode with no clash handling, and
		/// returns the number of bytes copied.
		/// </summary>
		internal long tliik(string sourceFilePath, string archiveFilePath, jsiec progress)
		{
			using (Stream source = OpenFile(sourceFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				WriteEntry(source, GetStreamLength(source, false), sourceFilePath, archiveFilePath, new sczmh(sourceFilePath, true), ufprz.pinei, progress);
			}

			return bytesTransferred;
		}

		/// <summary>
		/// Builds the stream that entry data is written through. Encryption is used only when an
		/// algorithm is set and operationPassword is non-null, so a missing password writes the
		/// entry plainly. AES algorithms get an ffwbz layer and Zip20 an mrark layer; Deflate or
		/// EnhancedDeflate then adds a compressing vxqpr layer unless a copy source supplies data
		/// that is already compressed.
		/// </summary>
		internal jnmzg jufex(rnpvl entry, bool ownsEntry, CompressionMethod method, EncryptionAlgorithm algorithm, int level, out long dataStart)
		{
			string entryPassword = operationPassword;
			bool isTraditional = true;
			Stream output;
			if (algorithm != EncryptionAlgorithm.None && entryPassword != null)
			{
				// kontrola textu hesla
				Encoding encoding = options.dvpev;
				byte[] passwordBytes = encoding.GetBytes(entryPassword);
				string decoded = encoding.GetString(passwordBytes, 0, passwordBytes.Length);
				if (String.CompareOrdinal(decoded, entryPassword) != 0) throw new ZipException("Specified password cannot be encoded using the current charset. Use only English letters, numbers and ASCII special characters like !@#$%. Alternatively, you can set Options.PasswordEncoding to handle encoding issue, but other programs would probably not be able to decrypt the file.", ArchiveProblemType.PasswordInconsistence);

				if (IsAesAlgorithm(algorithm))
				{
					isTraditional = false;
					// isTraditional was just set to false, so the second argument is always 2 on
					// this path.
					entry.SetEncryption(algorithm, isTraditional ? 1 : 2, method, (CompressionMethod) 99);
					entry.SeekToData();

					// dataStart is taken after SeekToData and before any encryption output, so the
					// compressed length measured later includes that output.
					dataStart = archiveStream.Position;
					output = new ffwbz(archiveStream, xyoai.Write, algorithm, passwordBytes, true);
				}
				else if (algorithm == EncryptionAlgorithm.Zip20)
				{
					entry.SetEncryption(encryptionAlgorithm, 1, method, method);
					entry.SeekToData();

					dataStart = archiveStream.Position;
					// The check value is the DOS date and time shifted left by 16 bits;
					// OpenDecryptionStream uses the same value when the entry has the gmifk flag.
					output = new mrark(archiveStream, xyoai.Write, passwordBytes, entry.DosDateTime << 16, true);
				}
				else
				{
					throw new ZipException("Cannot perform operation. Unsupported encryption algorithm.", ArchiveProblemType.InternalError);
				}
			}
			else
			{
				entry.SeekToData();

				dataStart = archiveStream.Position;
				output = new gxmkg.OwnedStreamWrapper(archiveStream);
			}

			// zajisteni komprimace
			if (method != CompressionMethod.NoCompression)
			{
				if (method == CompressionMethod.Deflate || method == CompressionMethod.EnhancedDeflate)
				{
					if (!HasSourceEntry)
					{
						var settings = new ichyv(CompressionFormat.Deflate, method, level, logger);
						// Worker count and maximum chunk size for compression come from
						// options.tykwd and options.bsxvw.
						settings.WorkerCount = options.tykwd;
						settings.MaxChunkSize = options.bsxvw;
						output = new vxqpr(output, xyoai.Write, settings);
					}
				}
				else
				{
					throw new ZipException("Invalid compression method.", ArchiveProblemType.InternalError);
				}
			}

			// The returned wrapper takes the archive, the assembled stream, the ownership flag and
			// whether the traditional scheme was used.
			return new jnmzg(this, output, ownsEntry, isTraditional);
		}

		/// <summary>
		/// Picks compression, encryption and Zip64 handling, creates the entry, streams the data
		/// through jufex, records sizes, adds the finished entry to the directory, optionally
		/// test-extracts it, and updates the counters. Any exception is logged and rethrown.
		/// </summary>
		private void WriteEntry(Stream input, long length, string sourcePath, string archiveFilePath, sczmh metadata, ufprz mode, jsiec progress)
		{
			try
			{
				int level = compressionLevel;
				CompressionMethod method = compressionMethod;
				EncryptionAlgorithm algorithm = encryptionAlgorithm;
				ydhud zip64 = (ydhud) options.lsjvy;

				// A copy keeps the source's compression method. In Zip64 mode tytbq it becomes
				// tlqhq, and in mode xwpjn a length at or above 4294967263 is refused.
				if (HasSourceEntry)
				{
					method = sourceEntry.ActualCompressionMethod;
					switch ((npdqo) zip64)
					{
						case npdqo.ricul:
							break;
						case npdqo.tytbq:
							zip64 = ydhud.tlqhq;
							break;
						case npdqo.xwpjn:
							if (length >= 4294967263L) throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);
							break;
						default:
							throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
					}
				}
				else
				{
					// pokud je vybrana uroven komprimace 0, data se pouze ulozi
					if (level == 0) method = CompressionMethod.NoCompression;

					// kontrola zip64 volby
					switch ((npdqo) zip64)
					{
						case npdqo.tytbq:
							// Stream input (null sourcePath) gets tlqhq without a length test,
							// since its length may be unknown (-1). For files, the threshold
							// depends on the method; for example, a 5,000,000,000-byte file with
							// Deflate is over 4294508512 and gets hmhvo.
							if (sourcePath == null)
							{
								zip64 = ydhud.tlqhq;
							}
							else if (method == CompressionMethod.NoCompression)
							{
								if (length >= 4294967263L) zip64 = ydhud.hmhvo;
							}
							else if (method == CompressionMethod.Deflate || method == CompressionMethod.EnhancedDeflate)
							{
								if (length >= 4294508512L) zip64 = ydhud.hmhvo;
							}
							else
							{
								throw new ZipException("Invalid compression method.", ArchiveProblemType.InternalError);
							}
							break;
						// Mode xwpjn uses the same thresholds as tytbq but throws instead of
						// switching to Zip64.
						case npdqo.xwpjn:
							if (method == CompressionMethod.NoCompression)
							{
								if (length >= 4294967263L) throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);
							}
							else if (method == CompressionMethod.Deflate || method == CompressionMethod.EnhancedDeflate)
							{
								if (length >= 4294508512L) throw new ZipException("Unable to add file without the Zip64 extension (file is too long).", ArchiveProblemType.OperationFailure);
							}
							else
							{
								throw new ZipException("Invalid compression method.", ArchiveProblemType.InternalError);
							}
							break;
						case npdqo.ricul:
							break;
						default:
							throw new ZipException("Invalid Zip64Mode.", ArchiveProblemType.InternalError);
					}
				}

				// nastaveni vlajek a metody pro komprimaci
				wfvvc flags = 0;
				hgpki compressionInfo;
				FileAttributes attributes;
				if (HasSourceEntry)
				{
					// The encryption bit of the copied entry is cleared because it does not apply to
					// the rewritten record (DecryptTo writes the data decrypted; an encrypting target
					// sets it again). All other bits, including the compression option bits, are
					// kept as they are.
					flags = sourceEntry.Flags & ~wfvvc.hbccp;
					compressionInfo = sourceEntry.VersionNeeded;

					attributes = (FileAttributes) sourceEntry.ExternalAttributes;
				}
				else
				{
					// New entries take their attributes from the local file through
					// wsuma.GetFileAttributes and options.hwrps; their flags come from the
					// compression level.
					attributes = wsuma.GetFileAttributes(sourcePath, options.hwrps);
					switch (method)
					{
						case CompressionMethod.NoCompression:
							compressionInfo = hgpki.uutcj;
							break;
						case CompressionMethod.Deflate:
							flags = GetDeflateFlags(level);
							compressionInfo = hgpki.emvbg;
							break;
						case CompressionMethod.EnhancedDeflate:
							flags = GetDeflateFlags(level);
							compressionInfo = hgpki.ufrwf;
							break;

						default:
							throw new ZipException("Invalid compression method.", ArchiveProblemType.InternalError);
					}
				}

				if (IsLogEnabled(LogLevel.Debug)) LogFormat(LogLevel.Debug, "Adding new file to ZIP archive '{0}'.", FormatPathForLog(archiveFilePath));

				rnpvl entry = archiveDirectory.CreateFileEntry(archiveFilePath, zip64, metadata, method, flags, compressionInfo, attributes);

				long dataStart, writtenLength, uncompressedLength;
				ZipItem item;
				using (jnmzg output = jufex(entry, false, method, algorithm, level, out dataStart))
				{
					CopyData(input, output, progress);

					// A copy moves already compressed bytes, so bytesTransferred counts compressed
					// data; the uncompressed length is taken from the source entry instead.
					if (HasSourceEntry) uncompressedLength = sourceEntry.UncompressedLength;
					else uncompressedLength = bytesTransferred;

					writtenLength = output.qyhzy;
				}

				// dopocitani informaci o kompresi
				entry.SetSizes(zip64, (uint) writtenLength, archiveStream.Position - dataStart, uncompressedLength);

				// dokonceni ukladani informaci o souboru
				item = archiveDirectory.AddWrittenEntry(entry, mode);

				// overeni CRC
				if (options.fpbpb == shsjc.dkjon)
				{
					Log(LogLevel.Debug, "Checking CRC of newly added file.");
					ExtractData(item, Stream.Null, sourcePath, operationPassword, true, null);
				}

				operationResult.jcqgg++;
				operationResult.eprmy += entry.CompressedLength;
				operationResult.iixbs += entry.UncompressedLength;
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
		}

		/// <summary>
		/// Maps the level to flag bits: 0-1 give pddnv and koylv, 2-3 give koylv, 4-7 give none,
		/// and 8-9 give pddnv. For example, the default level 6 gives 0.
		/// </summary>
		private static wfvvc GetDeflateFlags(int level)
		{
			if (level <= 1) return wfvvc.pddnv | wfvvc.koylv;
			if (level <= 3) return wfvvc.koylv;
			if (level <= 7) return 0;
			return wfvvc.pddnv;
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa xbrgt(string p0, string p1)
		{
			// Single-file extraction defaults to throwing when the target exists.
			return gqiui(p0, p1, ActionOnExistingFiles.ThrowException);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa gqiui(string p0, string p1, ActionOnExistingFiles p2)
		{
			CheckExtractFileArguments(p0, p1, p2);
			return ExtractFileCore(p0, p1, p2);
		}

		/// <summary>
		/// Corrects the target path and normalizes the archive path, refuses anything that is not a
		/// file, and appends the item name when the target ends with the first separator.
		/// </summary>
		private tmgqa ExtractFileCore(string archiveFilePath, string targetPath, ActionOnExistingFiles action)
		{
			StartOperation();
			try
			{
				// normalizace cest
				targetPath = FileSystemHelper.CorrectPath(targetPath);
				archiveFilePath = NormalizeArchivePath(archiveFilePath);

				// overeni existence v archivu
				ZipItem item = archiveDirectory.CentralDirectory.FindItem(archiveFilePath);
				if (item == null) throw new ZipException(StringUtil.Format("Could not find a part of the archive path ('{0}').", archiveFilePath), ArchiveProblemType.ItemNotFound, archiveFilePath, targetPath);
				if (item.IsDirectory) throw new InvalidOperationException(StringUtil.Format("Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.", archiveFilePath));
				if (!item.IsFile) throw new InvalidOperationException(StringUtil.Format("Cannot extract item other than file to a file ('{0}').", archiveFilePath));
				if (targetPath[targetPath.Length - 1] == Options.SeparatorChars[0]) targetPath += item.Name;

				// rozbaleni zaznamu
				return ExtractItemToFile(item, ref targetPath, action);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// No read-only check, since extraction only reads the archive.
		/// </summary>
		private void CheckExtractFileArguments(string archiveFilePath, string targetPath, ActionOnExistingFiles action)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			if (archiveFilePath == null) throw new ArgumentNullException("archiveFilePath", @"Path cannot be null.");
			if (archiveFilePath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveFilePath");
			if (targetPath == null) throw new ArgumentNullException("targetPath", @"Path cannot be null.");
			if (targetPath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "targetPath");
			kvihj.CheckActionOnExistingFiles(action, "defaultActionOnExistingFiles");
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa zpygy(string p0, Stream p1)
		{
			CheckExtractToStreamArguments(p0, p1);
			return ExtractToStreamCore(p0, p1);
		}

		/// <summary>
		/// Writes into the caller's stream and leaves it open; the stream is closed neither here
		/// nor in ExtractItemToStream.
		/// </summary>
		private tmgqa ExtractToStreamCore(string archiveFilePath, Stream output)
		{
			StartOperation();
			try
			{
				archiveFilePath = NormalizeArchivePath(archiveFilePath);

				// overeni existence v archivu
				ZipItem item = archiveDirectory.CentralDirectory.FindItem(archiveFilePath);
				if (item == null) throw new ZipException(StringUtil.Format("Could not find a part of the archive path ('{0}').", archiveFilePath), ArchiveProblemType.ItemNotFound, archiveFilePath, null);
				if (item.IsDirectory) throw new InvalidOperationException(StringUtil.Format("Cannot extract directory to a file ('{0}'). Use the ZipArchive.Extract method instead.", archiveFilePath));
				if (!item.IsFile) throw new InvalidOperationException(StringUtil.Format("Cannot extract item other than file to a file ('{0}').", archiveFilePath));

				// rozbaleni zaznamu
				return ExtractItemToStream(item, output);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// The output must be writable; the stream's position is not checked.
		/// </summary>
		private void CheckExtractToStreamArguments(string archiveFilePath, Stream output)
		{
			if (disposed) throw new ObjectDisposedException(ObjectName, "ZipArchive object was already disposed.");
			if (archiveFilePath == null) throw new ArgumentNullException("archiveFilePath", @"Path cannot be null.");
			if (archiveFilePath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveFilePath");
			if (output == null) throw new ArgumentNullException("outputStream", @"Stream cannot be null.");
			if (!output.CanWrite) throw new InvalidOperationException(@"Output stream is not opened for writing.");
		}

		public tmgqa uyldh(string p0)
		{
			// Extracts the whole archive from the root, recursively, with Copy and ThrowException
			// unless the overload passes other values.
			return fxqpy(Options.DirectorySeparator, p0, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public tmgqa hsgmx(string p0, ActionOnExistingFiles p1)
		{
			return fxqpy(Options.DirectorySeparator, p0, TraversalMode.Recursive, TransferMethod.Copy, p1);
		}

		public tmgqa qacjx(string p0, TransferMethod p1, ActionOnExistingFiles p2)
		{
			return fxqpy(Options.DirectorySeparator, p0, TraversalMode.Recursive, p1, p2);
		}

		public tmgqa ynizf(string p0, string p1)
		{
			return fxqpy(p0, p1, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public tmgqa dccjk(PathPatternSet p0, string p1)
		{
			return kkxyd(p0, p1, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public tmgqa jgybn(string p0, string p1, TraversalMode p2)
		{
			return fxqpy(p0, p1, p2, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa fxqpy(string p0, string p1, TraversalMode p2, TransferMethod p3, ActionOnExistingFiles p4)
		{
			CheckExtractArguments(p0, p1, p2, p3, p4);
			var source = CreateItemSource(p0, p2, ArchiveOperation.Extract);
			return ExtractItemsCore(source, p1, p3, p4);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public tmgqa kkxyd(PathPatternSet p0, string p1, TransferMethod p2, ActionOnExistingFiles p3)
		{
			CheckExtractSet(p0, p1, p2, p3);
			var source = CreateItemSource(p0);
			return ExtractItemsCore(source, p1, p2, p3);
		}

		/// <summary>
		/// The worker walks the source and extracts each match into the target directory with the
		/// given transfer method and action.
		/// </summary>
		private tmgqa ExtractItemsCore(yjxaw source, string targetDirectoryPath, TransferMethod transferMethod, ActionOnExistingFiles action)
		{
			StartOperation();
			try
			{
				// inicializace
				operationResult = new tmgqa();
				var worker = new uuzlp(this);

				// vlastni extrahovani archivu
				worker.zmkjp(ArchiveOperation.Extract, source, targetDirectoryPath, transferMethod, action);
				return operationResult;
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Chooses a FileMode for the action, gets a password, opens the target (retrying for
		/// Rename), extracts, cleans up after failures, and finally applies attributes. It returns
		/// early with an empty result when the action or the user skips the item.
		/// </summary>
		internal tmgqa ExtractItemToFile(ZipItem item, ref string targetPath, ActionOnExistingFiles action)
		{
			operationResult = new tmgqa();

			// event - begin
			RaiseProgress(ArchiveOperation.Extract, ArchiveOperationStep.FileChecking, item.Path, targetPath, -1L, null, 0L);

			item.ThrowIfNotExtractable(targetPath);

			FileMode mode;
			string itemPassword;
			Stream output;

			switch (action)
			{
				case ActionOnExistingFiles.ThrowException:
				case ActionOnExistingFiles.SkipAll:
				case ActionOnExistingFiles.Rename:
					// CreateNew makes an existing target fail with an IOException, which the open
					// loop below turns into a skip, a rename or an error.
					mode = FileMode.CreateNew;
					break;
				case ActionOnExistingFiles.OverwriteAll:
					mode = FileMode.Create;
					break;
				case ActionOnExistingFiles.OverwriteOlder:
				case ActionOnExistingFiles.OverwriteDifferentSize:
				case ActionOnExistingFiles.OverwriteDifferentChecksum:
					var fileInfo = new LocalItem(targetPath);
					if (fileInfo.Exists)
					{
						switch (action)
						{
							case ActionOnExistingFiles.OverwriteDifferentChecksum:
								if (item.Length == ((FileSystemItem) fileInfo).Length && item.vlfjh == fileInfo.CalculateChecksum()) return operationResult;
								break;
							case ActionOnExistingFiles.OverwriteDifferentSize:
								if (item.Length == ((FileSystemItem) fileInfo).Length) return operationResult;
								break;
							case ActionOnExistingFiles.OverwriteOlder:
								// The archive item is the first argument, so the file is extracted
								// only when the item is newer than the existing file; a null
								// result compares false and the file is overwritten.
								int? comparison = PlatformUtils.CompareTimes(item.LastWriteTime, ((FileSystemItem) fileInfo).LastWriteTime, TimeComparisonGranularity.TwoSeconds);
								if (comparison <= 0) return operationResult;
								break;
						}
					}
					mode = FileMode.Create;
					break;
				default:
					throw new ZipException("Invalid ActionOnExistingFiles value.", ArchiveProblemType.InternalError);
			}

			itemPassword = GetPassword(item, targetPath);
			// A null password for an encrypted item means the PasswordNeeded handler chose to skip
			// it.
			if (item.rrjla && itemPassword == null) return operationResult; // rozbaleni zruseno uzivatelem

			while (true)
			{
				try
				{
					// otevrit zapisovaci stream
					output = OpenFile(targetPath, mode, FileAccess.Write, FileShare.Read);
				}
				catch (UnauthorizedAccessException ex)
				{
					var error = CreateTargetException(ex, item.Path, targetPath);
					if (error != null) throw error;

					throw;
				}
				catch (IOException ex)
				{
					// soubor existuje a ma se preskocit
					if (action == ActionOnExistingFiles.SkipAll && FileSystemHelper.IsItemExisting(targetPath)) return operationResult;

					// soubor existuje a ma se prejmenovat
					if (action == ActionOnExistingFiles.Rename && FileSystemHelper.IsItemExisting(targetPath))
					{
						string fileName = Path.GetFileName(targetPath);
						// The new name keeps the directory and replaces the file name with
						// rbjyh.yzdub's result; the loop retries the open with CreateNew.
						targetPath = targetPath.Substring(0, targetPath.Length - fileName.Length) + rbjyh.yzdub(fileName);
						continue;
					}
					var error = CreateTargetException(ex, item.Path, targetPath);
					if (error != null) throw error;
					throw;
				}
				break;
			}

			try
			{
				try
				{
					ExtractEntry(item, output, targetPath, itemPassword);
				}
				finally
				{
					// The output is closed before attributes are applied, so buffered data written
					// on close cannot change the restored time values afterwards.
					output.Close();
				}
			}
			catch (ZipException ex)
			{
				// odmazani nedokonceneho souboru
				if (ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData || options.jrdyj) DeleteIncompleteFile(targetPath);
				throw;
			}
			catch
			{
				// odmazani nedokonceneho souboru
				if (options.jrdyj) DeleteIncompleteFile(targetPath);
				throw;
			}

			// nastaveni atributu rozbalenemu souboru
			ApplyFileAttributes(targetPath, item);

			return operationResult;
		}

		/// <summary>
		/// Turns an open failure into a clearer error: an existing directory at the target gives
		/// InvalidPath, any other existing item gives FileExists. Null tells the caller to rethrow
		/// the original exception.
		/// </summary>
		private static ZipException CreateTargetException(Exception error, string itemPath, string targetPath)
		{
			if (FileSystemHelper.IsDirectoryExisting(targetPath)) return new ZipException(StringUtil.Format("Target path refers to a directory but file path was expected ('{0}').", targetPath), error, ArchiveProblemType.InvalidPath, itemPath, targetPath);
			if (FileSystemHelper.IsItemExisting(targetPath)) return new ZipException(StringUtil.Format("Target file already exists ('{0}').", targetPath), error, ArchiveProblemType.FileExists, itemPath, targetPath);
			return null;
		}

		internal tmgqa ExtractItemToStream(ZipItem item, Stream output)
		{
			operationResult = new tmgqa();

			// event - begin
			RaiseProgress(ArchiveOperation.Extract, ArchiveOperationStep.FileChecking, item.Path, null, -1L, null, 0L);

			// Checked with a null target, since there is no target file path.
			item.ThrowIfNotExtractable(null);

			string itemPassword = GetPassword(item, null);
			if (item.rrjla && itemPassword == null) return operationResult; // rozbaleni zruseno uzivatelem

			ExtractEntry(item, output, null, itemPassword);

			return operationResult;
		}

		/// <summary>
		/// Reports FileProcessing, extracts, and reports the final state in finally with the byte
		/// count of the copy. A ZipException is rethrown wrapped only after that event.
		/// </summary>
		private void ExtractEntry(ZipItem item, Stream output, string targetPath, string itemPassword)
		{
			RaiseProgress(ArchiveOperation.Extract, ArchiveOperationStep.FileProcessing, item.Path, targetPath, item.Length, item.LastWriteTime, 0L);
			ArchiveOperationStep state = ArchiveOperationStep.FileProcessingFailed;

			ZipException error = null;
			try
			{
				ExtractData(item, output, targetPath, itemPassword, false, jsiec.hylxp(ArchiveOperation.Extract, item.Path, targetPath, item.Length, item.LastWriteTime));

				state = ArchiveOperationStep.FileProcessed;
			}
			catch (ZipException ex)
			{
				error = ex;
			}
			finally
			{
				// event - end
				RaiseProgress(ArchiveOperation.Extract, state, item.Path, targetPath, item.Length, item.LastWriteTime, bytesTransferred);
			}

			if (error != null) throw new ZipException(error);
		}

		/// <summary>
		/// Gives a single item and its target directory to the worker, which extracts it according
		/// to the traversal mode and action.
		/// </summary>
		internal tmgqa ExtractItemToDirectory(ZipItem item, string targetDirectoryPath, TraversalMode mode, ActionOnExistingFiles action)
		{
			operationResult = new tmgqa();
			var worker = new uuzlp(this);
			worker.zvesl(item, targetDirectoryPath, mode, action);
			return operationResult;
		}

		/// <summary>
		/// Extracts an item into a target file without clash handling, since FileMode.Create
		/// overwrites. It returns the bytes copied, or 0 when the password request chose to skip.
		/// Failure cleanup and attributes work as in ExtractItemToFile.
		/// </summary>
		internal long cxdss(ZipItem item, string targetPath, jsiec progress)
		{
			string itemPassword = GetPassword(item, targetPath);
			if (item.rrjla && itemPassword == null) return 0L; // rozbaleni zruseno uzivatelem
			try
			{
				using (Stream output = OpenFile(targetPath, FileMode.Create, FileAccess.Write, FileShare.Read))
				{
					ExtractData(item, output, targetPath, itemPassword, false, progress);
				}
			}
			catch (ZipException ex)
			{
				// odmazani nedokonceneho souboru
				if (ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData || options.jrdyj) DeleteIncompleteFile(targetPath);
				throw;
			}
			catch
			{
				// odmazani nedokonceneho souboru
				if (options.jrdyj) DeleteIncompleteFile(targetPath);
				throw;
			}

			// nastaveni atributu rozbalenemu souboru
			ApplyFileAttributes(targetPath, item);

			return bytesTransferred;
		}

		/// <summary>
		/// The handler is asked only when the item is encrypted and no operation password exists; a
		/// null result reaches callers, which treat it as a skip.
		/// </summary>
		private string GetPassword(ZipItem item, string targetPath)
		{
			string itemPassword = operationPassword;
			if (item.rrjla && itemPassword == null)
			{
				itemPassword = AskForPassword(null, item.Path, targetPath, false);
			}
			return itemPassword;
		}

		/// <summary>
		/// Deletes only when a file exists at the path; access and I/O errors are swallowed so the
		/// cleanup cannot hide the exception being handled.
		/// </summary>
		private void DeleteIncompleteFile(string path)
		{
			try
			{
				LocalItem fileInfo = new LocalItem(path);
				if (((FileSystemItem) fileInfo).IsFile) fileInfo.Delete();
			}
			catch (UnauthorizedAccessException) { }
			catch (IOException) { }
		}

		/// <summary>
		/// Encrypted links, and items that zdzav(true) rejects, give null without reading.
		/// Otherwise the data is read into memory and decoded with the entry's nwvzm encoding; ZIP
		/// or I/O errors also give null. It takes the operation lock itself, so a call made during
		/// another operation throws.
		/// </summary>
		internal string GetLinkTarget(ZipItem item)
		{
			if (!item.IsLink) throw new ZipException("Cannot perform operation. Item is not a link.", ArchiveProblemType.InternalError);
			if (item.rrjla || !item.Entry.zdzav(true)) return null;

			StartOperation("Cannot retrieve link target, because another operation is pending.");
			try
			{
				long dataStart;
				using (Stream input = vavky(item, null, null, false, true, out dataStart))
				{
					// Math.Max keeps the initial capacity from going negative if casting the
					// length to int overflows.
					using (MemoryStream buffer = new MemoryStream(Math.Max(0, (int) item.Length)))
					{
						input.CopyTo(buffer);
						return item.Entry.nwvzm.GetString(buffer.GetBuffer(), 0, (int) buffer.Length);
					}
				}
			}
			catch (ZipException)
			{
				// error extracting link target
			}
			catch (IOException)
			{
				// error extracting link target
			}
			finally
			{
				FinishOperation();
			}

			return null;
		}

		/// <summary>
		/// Builds the read chain for an item: seek to its data, record dataStart, add decryption or
		/// a reader bounded by CompressedLength, then decompression for Deflate or EnhancedDeflate.
		/// ExtractData later compares the stream position with dataStart to confirm that exactly
		/// CompressedLength bytes were read.
		/// </summary>
		internal ozhqn vavky(ZipItem item, string targetPath, string itemPassword, bool ownsArchive, bool allowLink, out long dataStart)
		{
			if (!item.Entry.zdzav(allowLink)) throw new ZipException("Cannot perform operation. Cannot extract item.", ArchiveProblemType.InternalError);

			item.Entry.SeekToData();
			dataStart = archiveStream.Position;

			bool checkCrc;
			Stream input;
			if (item.rrjla)
			{
				input = OpenDecryptionStream(item, targetPath, itemPassword, out checkCrc);
			}
			else
			{
				input = new jwbbs(archiveStream, item.CompressedLength, true);
				// Unencrypted data always has its CRC checked; for AES items OpenDecryptionStream
				// may turn this off.
				checkCrc = true;
			}

			switch (item.ccrvl)
			{
				case CompressionMethod.NoCompression:
					break;
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
					input = new cmkxx(input, xyoai.Read, CompressionFormat.Deflate, item.ccrvl, logger);
					break;
				default:
					throw new ZipException("Cannot perform operation. Unsupported compression method.", ArchiveProblemType.InternalError);
			}

			return new ozhqn(this, input, ownsArchive, checkCrc, item, targetPath);
		}

		/// <summary>
		/// Like vavky but without the decompression layer; DecryptTo uses it so the target receives
		/// compressed bytes that are decrypted but otherwise unchanged.
		/// </summary>
		private Stream OpenRawDataStream(ZipItem item, string targetPath, string itemPassword)
		{
			item.Entry.SeekToData();
			if (item.rrjla)
			{
				bool checkCrc;
				return OpenDecryptionStream(item, targetPath, itemPassword, out checkCrc);
			}

			return new jwbbs(archiveStream, item.CompressedLength, true);
		}

		/// <summary>
		/// AES items need the AES extra field, and CRC checking is kept only when its vendor
		/// version is 1. Zip20 uses the DOS time check value when the gmifk flag is set and the CRC
		/// otherwise. A CryptographicException becomes an incorrect-password or corrupted-data
		/// error.
		/// </summary>
		private Stream OpenDecryptionStream(ZipItem item, string targetPath, string itemPassword, out bool checkCrc)
		{
			try
			{
				checkCrc = true;

				byte[] passwordBytes = options.dvpev.GetBytes(itemPassword);

				EncryptionAlgorithm algorithm = item.smtah;
				if (IsAesAlgorithm(algorithm))
				{
					if (item.Entry.ExtraFields.AesField == null) throw new ZipException("Cannot perform operation. No encryption extra field.", ArchiveProblemType.InternalError);

					checkCrc = item.Entry.ExtraFields.AesField.VendorVersion == 1;

					return new hileu(archiveStream, xyoai.Read, item.smtah, passwordBytes, item.CompressedLength, true);
				}

				if (algorithm == EncryptionAlgorithm.Zip20)
				{
					// overovaci hodnota (z GPF bitu 3 je-li nastaveno)
					uint check = ((item.Entry.Flags & wfvvc.gmifk) != 0) ? item.Entry.DosDateTime << 16 : item.Entry.Crc;

					return new PkwareDecryptingStream(archiveStream, xyoai.Read, passwordBytes, item.CompressedLength, check, true);
				}

				throw new ZipException("Cannot perform operation. Unsupported encryption algorithm.", ArchiveProblemType.InternalError);
			}
			catch (CryptographicException ex)
			{
				throw CreateCorruptedDataException(@"Specified password is incorrect or encrypted data is corrupted.", ex, item, targetPath);
			}
		}

		/// <summary>
		/// Returns the entry's stored bytes with no decryption or decompression; EncryptTo uses it,
		/// since it refuses archives that contain encrypted entries.
		/// </summary>
		private Stream OpenStoredDataStream(rnpvl entry)
		{
			entry.SeekToData();

			return new jwbbs(archiveStream, entry.CompressedLength, true);
		}

		/// <summary>
		/// Encrypted items always get IncorrectPasswordOrCorruptedData; others get a generic error
		/// wrapping a CorruptedArchive error, which is the inner type that AddError looks for when
		/// verifying.
		/// </summary>
		internal static ZipException CreateCorruptedDataException(string message, Exception inner, ZipItem item, string targetPath)
		{
			if (item.rrjla) return new ZipException("Specified password is incorrect or encrypted data is corrupted.", inner, ArchiveProblemType.IncorrectPasswordOrCorruptedData, item.Path, targetPath);
			return new ZipException("Invalid or corrupted ZIP archive.", new ZipException(message, inner, ArchiveProblemType.CorruptedArchive, item.Path, targetPath));
		}

		/// <summary>
		/// Test runs and unencrypted items get no password retries; encrypted items get
		/// Options.ggknv retries. Each try copies everything and then checks that the compressed
		/// bytes consumed equal CompressedLength and that the bytes produced equal item.Length. For
		/// example, with ggknv 3 and wrong passwords, the handler is asked three times and the
		/// fourth failure is thrown.
		/// </summary>
		private void ExtractData(ZipItem item, Stream output, string targetPath, string itemPassword, bool testOnly, jsiec progress)
		{
			try
			{
				int attempts;
				if (testOnly) attempts = 0; // no password attempts in case of archive integrity test
				else attempts = item.rrjla ? Options.ggknv : 0;

				while (true)
				{
					try
					{
						long dataStart;

						using (ozhqn input = vavky(item, targetPath, itemPassword, false, false, out dataStart))
						{
							CopyData(input, output, progress);
						}

						if (archiveStream.Position - dataStart != item.CompressedLength) throw CreateCorruptedDataException("Compressed data doesn't end properly or stored compressed length is invalid.", null, item, targetPath);

						if (bytesTransferred != item.Length) throw CreateCorruptedDataException("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, item, targetPath);

						break;
					}
					catch (ZipException ex)
					{
						if (attempts > 0 && (ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData || ex.ProblemType == ArchiveProblemType.CorruptedArchive || ex.ProblemType == ArchiveProblemType.CrcCheckFailed))
						{
							itemPassword = AskForPassword(ex, item.Path, targetPath, false);
							// The handler chose to skip, so the method returns quietly and nothing
							// is counted.
							if (itemPassword == null) return; // user abort
							--attempts;
						}
						else
						{
							throw;
						}
					}
				}

				// Test runs are not counted, so WriteEntry's CRC check does not count the new
				// entry twice.
				if (!testOnly)
				{
					operationResult.jcqgg++;
					operationResult.eprmy += item.Entry.CompressedLength;
					operationResult.iixbs += item.Entry.UncompressedLength;
				}
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
		}

		/// <summary>
		/// Requires that no entry is encrypted. It creates a new archive (CreateNew fails if the
		/// target exists) with the same password, algorithm and Zip64 option in Delayed mode,
		/// copies every stored non-root entry through the copy-target path of ralry, and saves once
		/// at the end.
		/// </summary>
		private void EncryptTo(string targetZipFilePath)
		{
			for (int i = 0; i < archiveDirectory.CentralDirectory.Count; i++) if (archiveDirectory.CentralDirectory[i].IsEncrypted) throw new InvalidOperationException("One or more items are encrypted already.");
			using (ZipArchive target = new ZipArchive(targetZipFilePath, ArchiveOpenMode.CreateNew, ArchiveAccessMode.ReadWrite))
			{
				target.jcjxq = jcjxq;
				target.wednj = wednj;
				target.Options.lsjvy = Options.lsjvy;
				target.xlgwy = ArchiveSaveMode.Delayed;
				for (int i = 0; i < archiveDirectory.CentralDirectory.Count; i++)
				{
					rnpvl entry = archiveDirectory.CentralDirectory[i];
					if (entry.IsStored && !entry.IsRoot)
					{
						// Setting sourceEntry before each add makes the target copy this entry's
						// method, flags, times and uncompressed length instead of compressing
						// again.
						target.sourceEntry = entry;
						target.ralry(OpenStoredDataStream(entry), entry.Path);
					}
				}
				target.cgpiq();
			}
		}

		/// <summary>
		/// Requires at least one encrypted entry. The target has no encryption, and every stored
		/// non-root item is copied through OpenRawDataStream with the archive password, so its data
		/// arrives decrypted but still compressed.
		/// </summary>
		private void DecryptTo(string targetZipFilePath)
		{
			bool anyEncrypted = false;
			for (int i = 0; i < archiveDirectory.CentralDirectory.Count; i++)
				if (archiveDirectory.CentralDirectory[i].IsEncrypted)
				{
					anyEncrypted = true;
					break;
				}

			if (!anyEncrypted) throw new InvalidOperationException("No item is encrypted.");
			using (ZipArchive target = new ZipArchive(targetZipFilePath, ArchiveOpenMode.CreateNew, ArchiveAccessMode.ReadWrite))
			{
				target.wednj = EncryptionAlgorithm.None;
				target.Options.lsjvy = Options.lsjvy;
				target.xlgwy = ArchiveSaveMode.Delayed;
				foreach (var item in archiveDirectory.CentralDirectory.GetItems())
				{
					if (item.Entry.IsStored && !item.IsRootDirectory)
					{
						target.sourceEntry = item.Entry;
						target.ralry(OpenRawDataStream(item, null, jcjxq), item.Path);
					}
				}
				target.cgpiq();
			}
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public ZipItemCollection GetItems()
		{
			// A null path becomes the root separator, and Recursive with All lists every item.
			return GetItems(null, TraversalMode.Recursive, ArchiveItemTypes.All);
		}

		public ZipItemCollection GetItems(string p0, TraversalMode p1)
		{
			return GetItems(p0, p1, ArchiveItemTypes.All);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public ZipItemCollection GetItems(string p0, TraversalMode p1, ArchiveItemTypes p2)
		{
			// kontrola parametru
			CheckGetItemsArguments(p0, p1, p2);
			// Null passed CheckGetItemsArguments because GetItems allows it; here it becomes the
			// root.
			if (p0 == null) p0 = options.DirectorySeparator; // default value

			return GetItemsCore(CreateItemSource(p0, p1, ArchiveOperation.GetItems), p2);
		}

		public ZipItemCollection GetItems(PathPatternSet p0)
		{
			return GetItems(p0, ArchiveItemTypes.All);
		}

		[AsyncMethodAttribute(EventBasedStyle = true)]
		public ZipItemCollection GetItems(PathPatternSet p0, ArchiveItemTypes p1)
		{
			// kontrola parametru
			CheckGetItemsSet(p0, p1);

			var source = CreateItemSource(p0);
			return GetItemsCore(source, p1);
		}

		/// <summary>
		/// The worker walks the source and collects items of the requested types under the
		/// operation lock.
		/// </summary>
		private ZipItemCollection GetItemsCore(yjxaw source, ArchiveItemTypes types)
		{
			StartOperation();
			try
			{
				var worker = new uuzlp(this);

				return worker.fwqwe(source, types);
			}
			finally
			{
				FinishOperation();
			}
		}

		/// <summary>
		/// Normalizes the path and lists that directory without taking the operation lock.
		/// </summary>
		internal ZipItemCollection GetDirectoryItems(string path)
		{
			string normalized = NormalizeArchivePath(path);

			return archiveDirectory.CentralDirectory.GetDirectoryItems(normalized);
		}

		/// <summary>
		/// Saves the archive if it is not saved yet and closes the underlying stream.
		/// </summary>
		public void yrdxo()
		{
			// Auto saves only when there are changes and then closes the stream.
			tgrab(ArchiveSaveAction.Auto);
		}

		/// <summary>
		/// None closes without saving. Shrink requires write access and always shrink-saves. Auto
		/// skips saving on read-only archives and otherwise saves when the state is dufao or the
		/// central directory changed. In both saving branches wlazy runs before FinishOperation, so
		/// it sees busy set and keeps the directory; FinishOperation then releases it.
		/// </summary>
		public void tgrab(ArchiveSaveAction p0)
		{
			kvihj.CheckSaveAction(p0, "action");

			switch (p0)
			{
				case ArchiveSaveAction.None:
					// nic se neuklada
					wlazy(true);
					break;

				case ArchiveSaveAction.Shrink:
					if (readOnly) throw new InvalidOperationException(@"Cannot save the ZIP archive because it is not open for writing.");
					StartOperation(@"Cannot close the archive with 'Shrink' action, because another operation is pending.");
					try
					{
						// ulozit a zkratit
						archiveDirectory.ShrinkAndSave(ArchiveOperation.Close, ufprz.nbvxn);
					}
					finally
					{
						// Runs even when the save throws, so the archive ends up closed either
						// way.
						wlazy(true);
						FinishOperation();
					}
					break;

				case ArchiveSaveAction.Auto:
					if (readOnly)
					{
						// nic se neuklada
						wlazy(true);
						break;
					}
					StartOperation(@"Cannot close the archive with 'Auto' action, because another operation is pending.");
					try
					{
						// ulozit, kdyz jsou zmeny
						if (archiveDirectory.State == gxmkg.kqugd.dufao || archiveDirectory.CentralDirectory.IsChanged) archiveDirectory.ShrinkAndSave(ArchiveOperation.Close, ufprz.nbvxn);
					}
					finally
					{
						wlazy(true);
						FinishOperation();
					}
					break;

				default:
					throw new ZipException("Invalid ArchiveSaveAction.", ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Releases all resources used by the current instance without saving.
		/// </summary>
		/// <param name="p0">Specifies whether to close the underlying stream.</param>
		protected virtual void wlazy(bool p0)
		{
			// A second call returns at once. With p0 false only the disposed flag is set. With p0
			// true the stream is closed, and the directory is released now when idle or later by
			// FinishOperation when busy.
			lock (syncRoot)
			{
				if (disposed) return;
				disposed = true;
				if (p0)
				{
					((Stream) archiveStream).Close();
					// While an operation is running, the directory is kept; FinishOperation releases it when
					// the operation ends.
					if (!busy) ReleaseDirectory();
				}
			}
		}

		void IDisposable.Dispose()
		{
			// Closes without saving, unlike yrdxo; unsaved Delayed changes are not written here.
			wlazy(true);
		}

		/// <summary>
		/// Checks the structure of the specified ZIP file.
		/// </summary>
		public static xntlz lwcdb(string p0)
		{
			// Opens the file for reading with read sharing and closes it after the check.
			using (FileStream input = FileSystemHelper.Open(p0, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				return zvrwm(input);
			}
		}

		/// <summary>
		/// Checks the structure of the ZIP archive in the input stream.
		/// </summary>
		public static xntlz zvrwm(Stream p0)
		{
			// Returns a report; when the archive cannot be opened, the report holds only that
			// error.
			var report = new xntlz();

			// otevreni archivu
			ZipArchive archive;
			try
			{
				// LeaveOpen keeps the caller's stream open when the temporary instance is closed
				// in finally.
				archive = new ZipArchive(p0, ArchiveStreamCloseMode.LeaveOpen);
			}
			catch (Exception ex)
			{
				AddError(ex, report);
				return report; // archiv nelze otevrit
			}

			try
			{
				var directory = archive.archiveDirectory;
				for (int i = 0; i < directory.CentralDirectory.Count; i++)
				{
					// informace z centralniho adresare
					var entry = directory.CentralDirectory[i];

					// pozice dalsiho lokalniho headeru
					long nextPosition = i + 1 < directory.CentralDirectory.Count ? directory.EndRecord.ArchiveStart + directory.CentralDirectory[i + 1].LocalHeaderOffset : directory.EndRecord.CentralDirectoryPosition;

					var localHeader = new ZipLocalHeader(entry);
					try
					{
						localHeader.Load(nextPosition, false);
					}
					catch (Exception ex)
					{
						// chyba - zacatek neplatneho archivu nebo jiny druh korupce
						if (AddError(ex, report)) continue;
						break;
					}

					// flags vs LH flags: bit3 - data descriptor switch
					if (((ushort) localHeader.Flags & 8) != ((ushort) entry.Flags & 8)) report.rmjju.Add(StringUtil.Format("{0}: Use of Data Descriptor differs for Local and Central file headers.", entry.Path));

					if (localHeader.UncompressedLength != entry.UncompressedLength) report.rmjju.Add(StringUtil.Format("{0}: Uncompressed length differs for Local and Central file headers.", entry.Path));

					if (localHeader.NameLength != entry.PathLength || !xmxoc.baoea(localHeader.GetNameBytes(), entry.PathBytes)) report.rmjju.Add(StringUtil.Format("{0}: Item path differs for Local and Central file headers.", entry.Path));
				}
			}
			finally
			{
				// Closes the temporary instance with the Auto action.
				archive.yrdxo();
			}

			return report;
		}

		/// <summary>
		/// Walks the whole inner-exception chain and keeps the last CorruptedArchive ZipException
		/// found. It is recorded with its item path when there is one, and true lets verification
		/// continue; any other error is recorded as unexpected, and false stops it.
		/// </summary>
		private static bool AddError(Exception error, xntlz report)
		{
			ZipException zipError = null;
			for (var current = error; current != null; current = current.InnerException)
			{
				var candidate = current as ZipException;
				if (candidate != null && candidate.ProblemType == ArchiveProblemType.CorruptedArchive)
				{
					zipError = candidate;
				}
			}

			if (zipError != null)
			{
				if (String.IsNullOrEmpty(zipError.ArchiveItemPath)) report.pctdg.Add(zipError.Message);
				else report.pctdg.Add(StringUtil.Format("{0}: {1}", zipError.ArchiveItemPath, zipError.Message));
				return true;
			}

			report.pctdg.Add(StringUtil.Format("An unexpected error occurred: {0}", error));
			return false;
		}

		/// <summary>
		/// Encrypts the previously created archive into a new file.
		/// </summary>
		public static void thowz(string p0, string p1, string p2, EncryptionAlgorithm p3)
		{
			// Argument names in these messages say which input failed; None is refused as an
			// algorithm because the output must be encrypted.
			if (p0 == null) throw new ArgumentNullException("zipFileToEncrypt", @"Path cannot be null.");
			if (p0.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "zipFileToEncrypt");
			if (p1 == null) throw new ArgumentNullException("encryptedZipFile", @"Path cannot be null.");
			if (p1.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "encryptedZipFile");
			if (p2 == null) throw new ArgumentNullException("password", @"Password cannot be null.");
			if (p2.Length == 0) throw new ArgumentException(@"Password cannot be empty.", "password");
			CheckEncryptionAlgorithm(p3, "algorithm", false);

			// The source is opened for reading only; EncryptTo writes everything into a separate
			// new archive.
			using (ZipArchive archive = new ZipArchive(p0, ArchiveOpenMode.Open, ArchiveAccessMode.Read))
			{
				archive.jcjxq = p2;
				archive.wednj = p3;
				archive.xlgwy = ArchiveSaveMode.Immediate;
				archive.EncryptTo(p1);
			}
		}

		/// <summary>
		/// Decrypts the previously encrypted archive into a new file.
		/// </summary>
		public static void bgypv(string p0, string p1, string p2)
		{
			if (p0 == null) throw new ArgumentNullException("zipFileToEncrypt", @"Path cannot be null.");
			if (p0.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "zipFileToEncrypt");
			if (p1 == null) throw new ArgumentNullException("encryptedZipFile", @"Path cannot be null.");
			if (p1.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "encryptedZipFile");
			if (p2 == null) throw new ArgumentNullException("password", @"Password cannot be null.");
			if (p2.Length == 0) throw new ArgumentException(@"Password cannot be empty.", "password");
			// The password set here is what DecryptTo passes to OpenRawDataStream for each
			// encrypted item.
			using (ZipArchive archive = new ZipArchive(p0, ArchiveOpenMode.Open, ArchiveAccessMode.Read))
			{
				archive.jcjxq = p2;
				archive.xlgwy = ArchiveSaveMode.Immediate;
				archive.DecryptTo(p1);
			}
		}

		/// <summary>
		/// Creates a directory within the specified ZIP archive.
		/// </summary>
		public static void fvvet(string p0, string p1)
		{
			if (p0 == null) throw new ArgumentNullException("zipFilePath", @"Path cannot be null.");
			if (p0.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "zipFilePath");
			if (p1 == null) throw new ArgumentNullException("archiveDirectoryPath", @"Path cannot be null.");
			if (p1.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveDirectoryPath");
			// No archive exists yet at this point, so the default options supply the invalid
			// characters.
			if (p1.IndexOfAny(qqxew.CreateDefault().InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "archiveDirectoryPath");
			using (ZipArchive archive = new ZipArchive(p0, ArchiveOpenMode.Open, ArchiveAccessMode.ReadWrite))
			{
				archive.wgbxl(p1);
			}
		}

		public static tmgqa ynuvd(string p0, string p1)
		{
			// The static delete helpers default to NonRecursive traversal and the Auto save
			// action.
			return rvevf(p0, p1, TraversalMode.NonRecursive, ArchiveSaveAction.Auto);
		}

		public static tmgqa vjnja(string p0, string p1, TraversalMode p2)
		{
			return rvevf(p0, p1, p2, ArchiveSaveAction.Auto);
		}

		public static tmgqa yfxxn(string p0, string p1, ArchiveSaveAction p2)
		{
			return rvevf(p0, p1, TraversalMode.NonRecursive, p2);
		}

		public static tmgqa rvevf(string p0, string p1, TraversalMode p2, ArchiveSaveAction p3)
		{
			// kontrola parametru
			CheckArchivePathAndMask(p0, "archivePathOrMask", p1, p2, qqxew.CreateDefault().SeparatorChars);
			kvihj.CheckSaveAction(p3, "action");

			// The file must already exist (Open) and is opened for writing so the deletion can be
			// saved.
			using (ZipArchive archive = new ZipArchive(p0, ArchiveOpenMode.Open, ArchiveAccessMode.ReadWrite))
			{
				return archive.ilpni(p1, p2, p3);
			}
		}

		public static void yumkw(string p0, string p1, string p2)
		{
			if (p0 == null) throw new ArgumentNullException("zipFilePath", @"Path cannot be null.");
			if (p0.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "zipFilePath");
			if (p1 == null) throw new ArgumentNullException("fromPath", @"Path cannot be null.");
			if (p1.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "fromPath");
			if (p2 == null) throw new ArgumentNullException("toPath", @"Path cannot be null.");
			if (p2.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "toPath");
			// Only the target path is checked for invalid characters, as in CheckMoveArguments.
			if (p2.IndexOfAny(qqxew.CreateDefault().InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "toPath");
			using (ZipArchive archive = new ZipArchive(p0, ArchiveOpenMode.Open, ArchiveAccessMode.ReadWrite))
			{
				archive.jofey(p1, p2);
			}
		}

		public static tmgqa xybpl(string p0, string p1, string p2)
		{
			// Recursive, Copy and ThrowException are the defaults of the static add.
			return jtoyo(p0, p1, p2, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public static tmgqa jtoyo(string p0, string p1, string p2, TraversalMode p3, TransferMethod p4, ActionOnExistingFiles p5)
		{
			return AddToArchive(p0, p1, p2, p3, p4, p5, false);
		}

		/// <summary>
		/// OpenOrCreate creates the ZIP file if it does not exist; the checks repeat the instance
		/// ones with default options, so they run before anything is created.
		/// </summary>
		private static tmgqa AddToArchive(string zipFilePath, string sourcePathOrMask, string archiveDirectoryPath, TraversalMode mode, TransferMethod transferMethod, ActionOnExistingFiles action, bool reserved)
		{
			// kontrola parametru
			CheckArchivePathAndMask(zipFilePath, "sourcePathOrMask", sourcePathOrMask, mode, wsuma.DirectorySeparators);
			if (archiveDirectoryPath != null)
			{
				if (archiveDirectoryPath.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "archiveDirectoryPath");
				if (archiveDirectoryPath.IndexOfAny(qqxew.CreateDefault().InvalidChars) >= 0) throw new ArgumentException(@"Illegal characters in path.", "archiveDirectoryPath");
			}
			kvihj.CheckActionOnExistingFiles(action, "defaultActionOnExistingFiles");

			using (ZipArchive archive = new ZipArchive(zipFilePath, ArchiveOpenMode.OpenOrCreate, ArchiveAccessMode.ReadWrite))
			{
				return archive.kmbnm(sourcePathOrMask, archiveDirectoryPath, mode, transferMethod, action);
			}
		}

		public static tmgqa rhrqy(string p0, string p1)
		{
			return sdfgj(p0, p1, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public static tmgqa sdfgj(string p0, string p1, TransferMethod p2, ActionOnExistingFiles p3)
		{
			// Static extraction defaults to the whole archive from the root separator of the
			// default options.
			return btxqb(p0, qqxew.CreateDefault().DirectorySeparator, p1, TraversalMode.Recursive, p2, p3);
		}

		public static tmgqa jyhib(string p0, string p1, string p2)
		{
			return btxqb(p0, p1, p2, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.ThrowException);
		}

		public static tmgqa btxqb(string p0, string p1, string p2, TraversalMode p3, TransferMethod p4, ActionOnExistingFiles p5)
		{
			// kontrola vstupu
			CheckArchivePathAndMask(p0, "archivePathOrMask", p1, p3, qqxew.CreateDefault().SeparatorChars);
			if (p2 == null) throw new ArgumentNullException("targetDirectoryPath", @"Path cannot be null.");
			if (p2.Trim().Length == 0) throw new ArgumentException(@"Path cannot be empty.", "targetDirectoryPath");
			kvihj.CheckActionOnExistingFiles(p5, "defaultActionOnExistingFiles");

			// Opened with Read access, since extraction writes only to local files.
			using (ZipArchive archive = new ZipArchive(p0, ArchiveOpenMode.Open, ArchiveAccessMode.Read))
			{
				return archive.fxqpy(p1, p2, p3, p4, p5);
			}
		}

		#region Generic Implementation (IEnumerable<ZipItem>)
		/// <summary>
		/// Both enumerators take the central directory's items directly, without StartOperation, so
		/// they do not touch the busy flag.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return archiveDirectory.CentralDirectory.GetItems().GetEnumerator();
		}

		/// <summary>
		/// Enumerates the items within the ZIP archive.
		/// </summary>
		public IEnumerator<ZipItem> GetEnumerator()
		{
			return archiveDirectory.CentralDirectory.GetItems().GetEnumerator();
		}
		#endregion

		#region Asynchronous subsystem

		/// <summary>
		/// The values travel as ThreadedAsyncResult operation ids; InvokeOperation and EndOperation
		/// both switch on them.
		/// </summary>
		private enum WorkingMethod
		{
			Save = 0,
			DeleteFile = 1,
			DeleteItems = 2,
			Move = 3,
			AddFile = 4,
			AddStream = 5,
			AddItems = 6,
			ExtractFile = 7,
			ExtractToStream = 8,
			ExtractItems = 9,
			GetItems = 10
		}

		/// <summary>
		/// Runs on the worker and casts args in the exact order the Task methods pass them; for
		/// example, AddItems expects source, directory path, transfer method and action. Each core
		/// method takes the operation lock itself.
		/// </summary>
		private static object InvokeOperation(object target, Enum method, object[] args)
		{
			var archive = (ZipArchive) target;

			switch ((WorkingMethod) method)
			{
				case WorkingMethod.Save:
					return archive.SaveInternal((ArchiveOperation) args[0], (ArchiveSaveAction) args[1], (bool) args[2]);
				case WorkingMethod.DeleteFile:
					return archive.DeleteFileCore((string) args[0], (ArchiveSaveAction) args[1]);
				case WorkingMethod.DeleteItems:
					return archive.DeleteItemsCore((yjxaw) args[0], (ArchiveSaveAction) args[1]);
				case WorkingMethod.Move:
					archive.MoveCore((string) args[0], (string) args[1]);
					return null;
				case WorkingMethod.AddFile:
					return archive.AddFileCore((string) args[0], (string) args[1], (ActionOnExistingFiles) args[2]);
				case WorkingMethod.AddStream:
					return archive.AddStreamCore((Stream) args[0], (string) args[1], (ActionOnExistingFiles) args[2]);
				case WorkingMethod.AddItems:
					return archive.AddItemsCore((yjxaw) args[0], (string) args[1], (TransferMethod) args[2], (ActionOnExistingFiles) args[3]);
				case WorkingMethod.ExtractFile:
					return archive.ExtractFileCore((string) args[0], (string) args[1], (ActionOnExistingFiles) args[2]);
				case WorkingMethod.ExtractToStream:
					return archive.ExtractToStreamCore((string) args[0], (Stream) args[1]);
				case WorkingMethod.ExtractItems:
					return archive.ExtractItemsCore((yjxaw) args[0], (string) args[1], (TransferMethod) args[2], (ActionOnExistingFiles) args[3]);
				case WorkingMethod.GetItems:
					return archive.GetItemsCore((yjxaw) args[0], (ArchiveItemTypes) args[1]);
				default:
					throw new InvalidOperationException("Invalid asynchronous method.");
			}
		}

		/// <summary>
		/// Optional conversion from the worker's raw result; StartTask's simple overload passes
		/// null so the result is cast directly.
		/// </summary>
		private delegate T0 ResultConverter<out T0, T1>(T1 source);

		/// <summary>
		/// Connects one ThreadedAsyncResult to a TaskCompletionSource: it carries the archive,
		/// method, converter and the decision whether to observe exceptions.
		/// </summary>
		private sealed class TaskState<T0, T1>
		{
			public ZipArchive Archive;
			public WorkingMethod Method;
			public ResultConverter<T0, T1> Converter;
			public TaskCompletionSource<T0> Completion;
			public bool ObserveException;

			/// <summary>
			/// EndOperation runs first, so the completion event fires before the task completes.
			/// Success sets the result, an OperationCanceledException cancels the task, and any
			/// other error faults it; exceptions thrown by EndOperation itself are mapped the same
			/// way.
			/// </summary>
			internal void OnCompleted(IAsyncResult asyncResult)
			{
				try
				{
					Exception error;

					object value = EndOperation(asyncResult, Archive, null, out error, new Enum[] { Method });

					if (error == null)
					{
						T0 result;
						if (Converter != null)
						{
							result = Converter((T1) value);
						}
						else
						{
							result = (T0) value;
						}
						Completion.TrySetResult(result);
					}
					else
					{
						if (error is OperationCanceledException)
						{
							Completion.TrySetCanceled();
						}
						else
						{
							Completion.TrySetException(error);
						}
					}
				}
				catch (OperationCanceledException)
				{
					Completion.TrySetCanceled();
				}
				catch (Exception ex)
				{
					Completion.TrySetException(ex);
				}

#pragma warning disable 0219
				// When a completion event already delivered the outcome, reading Task.Exception
				// marks a faulted task as observed, so no unobserved-exception report follows.
				if (ObserveException)
				{
					AggregateException unused = Completion.Task.Exception;
				}
#pragma warning restore 0219
			}
		}

		private static class Callbacks
		{
			/// <summary>
			/// Shared by all instances; a thread that finds it null creates an equivalent delegate
			/// to InvokeOperation.
			/// </summary>
			public static ThreadedAsyncResult.OperationCallback Invoker;
		}

		/// <summary>
		/// ObserveException is decided when the operation starts, so completion handlers added
		/// later do not change it. The operation is begun with async true and the task is returned
		/// right away.
		/// </summary>
		private static Task<TResult> StartTask<TResult, TInnerResult>(ZipArchive archive, WorkingMethod method, ResultConverter<TResult, TInnerResult> converter, object state, params object[] args)
		{
			var taskState = new TaskState<TResult, TInnerResult>();
			taskState.Archive = archive;
			taskState.Method = method;
			taskState.Converter = converter;
			taskState.Completion = new TaskCompletionSource<TResult>(state);
			taskState.ObserveException = HasCompletionHandler(taskState.Archive, taskState.Method);
			var callback = new AsyncCallback(taskState.OnCompleted);

			BeginOperation(true, taskState.Archive, taskState.Method, callback, state, args);

			return taskState.Completion.Task;
		}

		private static Task<TResult> StartTask<TResult>(ZipArchive archive, WorkingMethod method, object state, params object[] args)
		{
			// The inner result type equals the outer one, and no converter is used.
			return StartTask<TResult, TResult>(archive, method, null, state, args);
		}

		/// <summary>
		/// Begins an asynchronous operation to save the archive.
		/// </summary>
		/// <param name="p0">The action to perform when saving.</param>
		/// <param name="p1">A user-defined object that can be used to distinguish the operation among others.</param>
		/// <returns>A <strong>Task</strong> object that represents the asynchronous operation.</returns>
		public Task dyffm(ArchiveSaveAction p0, object p1 = null)
		{
			// The Save method's core returns bool; the task is exposed as a plain Task.
			return SaveAsyncCore(ArchiveOperation.Save, p0, true, p1);
		}

		/// <summary>
		/// Checks run synchronously on the calling thread, so disposal, action or read-only errors
		/// throw directly instead of faulting the task.
		/// </summary>
		private Task<bool> SaveAsyncCore(ArchiveOperation operation, ArchiveSaveAction action, bool lockArchive, object state = null)
		{
			CheckCanSave(action);
			return StartTask<bool>(this, WorkingMethod.Save, state, operation, action, lockArchive);
		}

		public Task<tmgqa> unrws(string p0, ArchiveSaveAction p1, object p2 = null)
		{
			CheckDeleteArguments(p0, TraversalMode.NonRecursive, p1);
			// Arguments are packed as path and action, the order InvokeOperation reads for
			// DeleteFile.
			return StartTask<tmgqa>(this, WorkingMethod.DeleteFile, p2, p0, p1);
		}

		public Task<tmgqa> lwtwf(string p0, TraversalMode p1, ArchiveSaveAction p2, object p3 = null)
		{
			// kontrola parametru
			CheckDeleteArguments(p0, p1, p2);

			// The item source is built on the calling thread; the worker only walks it.
			var source = CreateItemSource(p0, p1, ArchiveOperation.Delete);
			return StartTask<tmgqa>(this, WorkingMethod.DeleteItems, p3, source, p2);
		}

		/// <summary>
		/// Begins an asynchronous deleting of items matched by given set.
		/// </summary>
		public Task<tmgqa> lwwpx(PathPatternSet p0, ArchiveSaveAction p1, object p2 = null)
		{
			// Same null-set and can-delete checks as the synchronous set variant.
			CheckDeleteSet(p0, p1);
			var source = CreateItemSource(p0);
			return StartTask<tmgqa>(this, WorkingMethod.DeleteItems, p2, source, p1);
		}

		public Task ekqni(string p0, string p1, object p2 = null)
		{
			CheckMoveArguments(p0, p1);
			// Move returns null from InvokeOperation, so object is used as the result type.
			return StartTask<object>(this, WorkingMethod.Move, p2, p0, p1);
		}

		public Task<tmgqa> pajqz(string p0, string p1, object p2 = null)
		{
			// ThrowException is the default action here, as in the synchronous file add.
			return cjnpu(p0, p1, ActionOnExistingFiles.ThrowException, p2);
		}

		public Task<tmgqa> cjnpu(string p0, string p1, ActionOnExistingFiles p2, object p3 = null)
		{
			CheckAddFileArguments(p0, p1, p2);
			// Packed as source path, archive path and action for AddFileCore.
			return StartTask<tmgqa>(this, WorkingMethod.AddFile, p3, p0, p1, p2);
		}

		public Task<tmgqa> ywtgu(Stream p0, string p1, object p2 = null)
		{
			return reled(p0, p1, ActionOnExistingFiles.ThrowException, p2);
		}

		public Task<tmgqa> reled(Stream p0, string p1, ActionOnExistingFiles p2, object p3 = null)
		{
			CheckAddStreamArguments(p0, p1, p2);
			// The caller's stream is used on the worker thread and must stay open until the task
			// completes.
			return StartTask<tmgqa>(this, WorkingMethod.AddStream, p3, p0, p1, p2);
		}

		public Task<tmgqa> kebsf(string p0, string p1, TraversalMode p2, TransferMethod p3, ActionOnExistingFiles p4, object p5 = null)
		{
			// kontrola parametru
			CheckAddArguments(p0, p1, p2, p3, p4);

			var source = CreateItemSource(p0, p2, ArchiveOperation.Add);
			// Packed as source, directory, transfer method and action, the order AddItemsCore
			// expects.
			return StartTask<tmgqa>(this, WorkingMethod.AddItems, p5, source, p1, p3, p4);
		}

		public Task<tmgqa> pgxnb(PathPatternSet p0, string p1, TransferMethod p2, ActionOnExistingFiles p3, object p4 = null)
		{
			CheckAddSet(p0, p1, p2, p3);
			var source = CreateItemSource(p0);
			// The set variant packs the same four values as the mask variant.
			return StartTask<tmgqa>(this, WorkingMethod.AddItems, p4, source, p1, p2, p3);
		}

		public Task<tmgqa> bnnsh(string p0, string p1, object p2 = null)
		{
			// ThrowException is the default for single-file extraction.
			return wtgfh(p0, p1, ActionOnExistingFiles.ThrowException, p2);
		}

		public Task<tmgqa> wtgfh(string p0, string p1, ActionOnExistingFiles p2, object p3 = null)
		{
			CheckExtractFileArguments(p0, p1, p2);
			// Packed as archive path, target path and action for ExtractFileCore.
			return StartTask<tmgqa>(this, WorkingMethod.ExtractFile, p3, p0, p1, p2);
		}

		public Task<tmgqa> colps(string p0, Stream p1, object p2 = null)
		{
			CheckExtractToStreamArguments(p0, p1);
			// The caller's output stream is written on the worker thread and is not closed there.
			return StartTask<tmgqa>(this, WorkingMethod.ExtractToStream, p2, p0, p1);
		}

		public Task<tmgqa> cnpyg(string p0, string p1, TraversalMode p2, TransferMethod p3, ActionOnExistingFiles p4, object p5 = null)
		{
			CheckExtractArguments(p0, p1, p2, p3, p4);
			// Packed as source, target directory, transfer method and action for ExtractItemsCore.
			var source = CreateItemSource(p0, p2, ArchiveOperation.Extract);
			return StartTask<tmgqa>(this, WorkingMethod.ExtractItems, p5, source, p1, p3, p4);
		}

		public Task<tmgqa> idqac(PathPatternSet p0, string p1, TransferMethod p2, ActionOnExistingFiles p3, object p4 = null)
		{
			CheckExtractSet(p0, p1, p2, p3);
			var source = CreateItemSource(p0);
			return StartTask<tmgqa>(this, WorkingMethod.ExtractItems, p4, source, p1, p2, p3);
		}

		public Task<ZipItemCollection> tgpzp(object p0 = null)
		{
			// Lists every item recursively from the root.
			return agxez(null, TraversalMode.Recursive, ArchiveItemTypes.All, p0);
		}

		public Task<ZipItemCollection> agxez(string p0, TraversalMode p1, ArchiveItemTypes p2, object p3 = null)
		{
			// kontrola parametru
			CheckGetItemsArguments(p0, p1, p2);
			// Null becomes the root separator after validation, as in the synchronous GetItems.
			if (p0 == null) p0 = options.DirectorySeparator; // default value

			return StartTask<ZipItemCollection>(this, WorkingMethod.GetItems, p3, CreateItemSource(p0, p1, ArchiveOperation.GetItems), p2);
		}

		public Task<ZipItemCollection> qoncv(PathPatternSet p0, ArchiveItemTypes p1, object p2 = null)
		{
			// kontrola parametru
			CheckGetItemsSet(p0, p1);

			// The pattern set is wrapped on the calling thread and packed with the item types for
			// GetItemsCore.
			var source = CreateItemSource(p0);
			return StartTask<ZipItemCollection>(this, WorkingMethod.GetItems, p2, source, p1);
		}
		#endregion
	}
}
