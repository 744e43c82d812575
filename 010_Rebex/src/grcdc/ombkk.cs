/*
 * Adapts a storage object (ecrjh) to the yncwf operations: directory listing, file open, directory
 * creation, deletion, item info read and update, copy and move. Each public operation checks its
 * path, looks items up through uylug.xtlog, follows items whose kccut flag is set to their klvei
 * target, and turns library exceptions into hyazq with ijfrs codes. Opening a file runs jtqfd,
 * then ResolveFile chosen by the xjbtw mode, then OpenContent chosen by the chmbc access, and
 * returns a FileHandle. With fvlvb set, handles work on a memory copy that ghmme writes back on
 * flush or close. Both handle types share ItemHandle, which closes only once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace grcdc;

internal class ombkk : yncwf
{
	private const string IoErrorMessage = "I/O error.";

	private const int NoErrorCode = 0;

	private const string SamePathMessage = "Source path and target path should be different.";

	private const string InvalidPathPartMessage = "Part of the path {0} is invalid.";

	public const string nscrb = "Operation not allowed.";

	/// <summary>
	/// Storage that every operation goes through; it is assigned only in the constructor.
	/// </summary>
	private ecrjh fileSystem;

	/// <summary>
	/// When true, opened content is buffered in memory and stored back through ghmme. The
	/// constructor sets it to false.
	/// </summary>
	private bool useMemoryBuffer;

	private bxsoz settings;

	public ecrjh uylug
	{
		get
		{
			return fileSystem;
		}
		private set
		{
			fileSystem = value;
		}
	}

	public bool fvlvb
	{
		get
		{
			return useMemoryBuffer;
		}
		set
		{
			useMemoryBuffer = value;
		}
	}

	private bxsoz Settings
	{
		get
		{
			return settings;
		}
		set
		{
			settings = value;
		}
	}

	public ombkk(ecrjh p0)
	{
		if (p0 == null)
		{
			// A null storage object is refused at once, so uylug is never null afterwards.
			throw new ArgumentNullException(k.z(5119));
		}
		fvlvb = false;
		uylug = p0;
		// Settings is filled only when the storage object is also an hchbx; otherwise it stays
		// null.
		if (p0 is hchbx provider)
		{
			Settings = provider.ifnkq();
		}
	}

	public override iozbx iwlju(string p0, string p1)
	{
		if (string.IsNullOrEmpty(p0))
		{
			throw new ArgumentException(k.z(7628));
		}
		// A null or empty mask is replaced by the same default string that IsMatchAll compares
		// against.
		string mask = ((!string.IsNullOrEmpty(p1)) ? p1 : k.z(7735));
		DirectoryHandle handle = null;
		try
		{
			xtecu item;
			using (wptlx.qyiwz())
			{
				item = uylug.xtlog(p0);
			}
			if (item == null)
			{
				ThrowNotFound();
			}
			// An item with kccut set is replaced by its klvei target first, so a link to a
			// directory lists that directory; anything that is not a jwudm is reported as not
			// found.
			jwudm directory = ((!item.kccut) ? item : ((jzawt)item).klvei()) as jwudm;
			if (directory == null)
			{
				ThrowNotFound();
			}
			IEnumerable<xtecu> children = uylug.ypgba<xtecu>(directory, unchecked((zxeln)(-1)));
			// Children are filtered by their ppwcu name against the mask through tpxuw.hvndm.
			IEnumerable<xtecu> source = (IsMatchAll(mask) ? children : tpxuw.hvndm(children, (xtecu child) => child.ppwcu, mask));
			return handle = new DirectoryHandle(this, directory, source);
		}
		catch (hyazq)
		{
			throw;
		}
		catch (gukgo)
		{
			ThrowNotFound();
		}
		catch (dfrqm p2)
		{
			ThrowWithMessage(p2);
		}
		catch (fzvds p3)
		{
			throw ToIoException(p3);
		}
		catch (Exception ex)
		{
			ThrowUnexpected(ex);
		}
		// No path reaches this return, because every catch branch above throws.
		return handle;
	}

	public override bdyit jtqfd(string p0, xjbtw p1, chmbc p2)
	{
		if (string.IsNullOrEmpty(p0))
		{
			throw new ArgumentException(k.z(7628));
		}
		// The mode and access pair is checked by yncwf.koegn before the storage is touched.
		yncwf.koegn(p1, p2);
		FileHandle handle = null;
		try
		{
			FileTarget target = ResolveFile(p0, p1, p2);
			// The handle takes the resolved rojik, the path as given and the content stream, so a
			// failure in OpenContent leaves no handle behind.
			return handle = new FileHandle(this, target.aatcp, p0, OpenContent(target, p2), p2);
		}
		catch (hyazq)
		{
			throw;
		}
		catch (gukgo)
		{
			ThrowNotFound();
		}
		catch (amsxd p3)
		{
			ThrowNotAllowed(p3);
		}
		catch (dfrqm p4)
		{
			ThrowWithMessage(p4);
		}
		catch (fzvds p5)
		{
			throw ToIoException(p5);
		}
		catch (Exception ex)
		{
			ThrowUnexpected(ex);
		}
		return handle;
	}

	public override void weyld(string p0)
	{
		figwy path = p0;
		try
		{
			// The parent directory is resolved by gcpax.xkslu from the figwy conversion of p0. The
			// new directory is built by jdqhb and then attached to that parent by xyofy.
			jwudm parent = gcpax.xkslu(uylug, path);
			jwudm directory = uylug.jdqhb(path.nokvn, parent, new egrue());
			uylug.xyofy(parent, directory);
		}
		catch (ArgumentException p3)
		{
			// Only an ArgumentException whose message starts with that prefix is reported as
			// already-exists; any other is rethrown unchanged.
			if (p3.Message.StartsWith(k.z(2189), StringComparison.OrdinalIgnoreCase))
			{
				ThrowAlreadyExists();
			}
			throw;
		}
		catch (amsxd p4)
		{
			ThrowNotAllowed(p4);
		}
		catch (dfrqm p5)
		{
			ThrowWithMessage(p5);
		}
		catch (fzvds p6)
		{
			throw ToIoException(p6);
		}
	}

	public override void qqtqn(string p0)
	{
		// This call and jbdkr differ only in the zxeln kind they require, so deleting an item of
		// the wrong kind reports not found.
		Delete(p0, zxeln.vhmtq);
	}

	public override void jbdkr(string p0)
	{
		Delete(p0, zxeln.kakol);
	}

	public override btvtd oenvy(string p0)
	{
		if (string.IsNullOrEmpty(p0))
		{
			throw new ArgumentException(k.z(7628));
		}
		xtecu item = null;
		try
		{
			using (wptlx.qyiwz())
			{
				item = uylug.xtlog(p0);
			}
			if (item == null)
			{
				// A missing item gives null here, while bfztg throws not found for the same input.
				return null;
			}
		}
		catch (hyazq)
		{
			throw;
		}
		catch (gukgo)
		{
			ThrowNotFound();
		}
		catch (dfrqm p1)
		{
			ThrowWithMessage(p1);
		}
		catch (fzvds p2)
		{
			throw ToIoException(p2);
		}
		catch (Exception ex)
		{
			ThrowUnexpected(ex);
		}
		// ToItemInfo runs outside the try, so its exceptions are not translated.
		return ToItemInfo(item);
	}

	public override void bfztg(string p0, btvtd p1)
	{
		if (string.IsNullOrEmpty(p0))
		{
			throw new ArgumentException(k.z(7628));
		}
		try
		{
			xtecu item = uylug.xtlog(p0);
			if (item == null)
			{
				ThrowNotFound();
			}
			// Times are applied before the length; each step does nothing unless its bit in bipbn
			// is set.
			ApplyTimes(item, p1);
			ApplyLength(item, p1);
		}
		catch (hyazq)
		{
			throw;
		}
		catch (gukgo)
		{
			ThrowNotFound();
		}
		catch (amsxd p2)
		{
			ThrowNotAllowed(p2);
		}
		catch (dfrqm p3)
		{
			ThrowWithMessage(p3);
		}
		catch (fzvds p4)
		{
			throw ToIoException(p4);
		}
		catch (Exception ex)
		{
			ThrowUnexpected(ex);
		}
	}

	public override void zssrt(string p0, string p1)
	{
		if (string.IsNullOrEmpty(p0))
		{
			throw new ArgumentException(k.z(406));
		}
		if (string.IsNullOrEmpty(p1))
		{
			throw new ArgumentException(k.z(4011));
		}
		figwy sourcePath = p0;
		figwy targetPath = p1;
		// These checks run before the try, so their fzvds exceptions reach the caller untranslated
		// instead of as hyazq.
		if (sourcePath == targetPath)
		{
			throw new fzvds(k.z(491));
		}
		string targetName = targetPath.nokvn;
		figwy targetParent = targetPath.hgsnh;
		if (uylug.fqrhg(targetPath))
		{
			ThrowAlreadyExists();
		}
		if (!(uylug.xtlog(targetParent) is jwudm targetDirectory))
		{
			throw new fzvds(xtexa.pygjj(k.z(474), targetPath.yztuw));
		}
		xtecu source = uylug.xtlog(p0);
		// The source must exist and have ztjqq set; otherwise the error names the source path.
		if (source == null || !source.ztjqq)
		{
			throw new fzvds(xtexa.pygjj(k.z(474), sourcePath.yztuw));
		}
		try
		{
			CopyFile(targetName, targetDirectory, source);
		}
		catch (amsxd p3)
		{
			ThrowNotAllowed(p3);
		}
		catch (dfrqm p4)
		{
			ThrowWithMessage(p4);
		}
		catch (fzvds p5)
		{
			throw ToIoException(p5);
		}
	}

	public override void salxh(string p0, string p1)
	{
		if (string.IsNullOrEmpty(p0))
		{
			throw new ArgumentException(k.z(406));
		}
		if (string.IsNullOrEmpty(p1))
		{
			throw new ArgumentException(k.z(4011));
		}
		string sourcePath = p0;
		string targetPath = p1;
		if (!uylug.fqrhg(p0))
		{
			ThrowNotFound();
		}
		if (uylug.fqrhg(targetPath))
		{
			ThrowAlreadyExists();
		}
		string newName = tpxuw.kwooz(targetPath);
		string targetParent = tpxuw.zovqy(targetPath);
		string sourceParent = tpxuw.zovqy(sourcePath);
		try
		{
			// When both parents match ignoring case, a single wiaol rename is enough. For example,
			// moving "/a/x" to "/A/y" only renames the item to "y".
			if (PathsEqual(targetParent, sourceParent))
			{
				uylug.wiaol(sourcePath, newName);
				return;
			}
			xtecu item = jrrff.nhoaz(uylug.xtlog(sourcePath));
			xtecu moved = uylug.igmnr(item, targetParent);
			// Moving "/a/x.txt" to "/b/X.TXT" calls no rename: the names match ignoring case, so
			// the moved item keeps its old casing.
			if (!moved.ppwcu.Equals(newName, StringComparison.OrdinalIgnoreCase))
			{
				uylug.dcddu(moved, newName);
			}
		}
		catch (amsxd p3)
		{
			ThrowNotAllowed(p3);
		}
		catch (dfrqm p4)
		{
			ThrowWithMessage(p4);
		}
		catch (fzvds p5)
		{
			throw ToIoException(p5);
		}
	}

	public override emfit knpxa()
	{
		// The last flag is true only when macns.bgdre and uylug.qbeya.rtjqp are both true.
		return new emfit('/', '/', ':', false, false, new char[0], macns.bgdre && uylug.qbeya.rtjqp);
	}

	private void CopyFile(string p0, jwudm p1, xtecu p2)
	{
		// The target file is first created empty under p1 and attached with xyofy; its bytes are
		// then written from the source content opened with itrlf.klmwm.
		rojik file = new dxdgl(p0, p1, null, null, null, null);
		file = uylug.xyofy(p1, file) as rojik;
		System.IO.Stream stream = uylug.rgdwe(p2, itrlf.klmwm).etqrp();
		try
		{
			uylug.ghmme(file, crhyx.tusly(stream));
		}
		finally
		{
			// The source stream is disposed even when writing fails.
			if (stream != null)
			{
				stream.Dispose();
			}
		}
	}

	private static hyazq ToIoException(fzvds p0)
	{
		// The message is kept and the code is always jufvc.
		return new hyazq(ijfrs.jufvc, p0.Message);
	}

	private void ThrowWithMessage(dfrqm p0)
	{
		string message = GetMessage(p0);
		throw new hyazq(ijfrs.tquyq, message);
	}

	private static string GetMessage(dfrqm p0)
	{
		// One specific message is swapped for another fixed text; every other message passes
		// through.
		if (!p0.Message.Equals(k.z(2245), StringComparison.OrdinalIgnoreCase))
		{
			return p0.Message;
		}
		return k.z(313);
	}

	private static void ThrowNotAllowed(Exception p0)
	{
		// The exception passed in is dropped, so the caller sees only the lwphk code with no inner
		// exception.
		throw new hyazq(ijfrs.lwphk);
	}

	private bool IsMatchAll(string p0)
	{
		return Equals(k.z(7735).Equals(p0, StringComparison.OrdinalIgnoreCase));
	}

	private crhyx OpenContent(FileTarget p0, chmbc p1)
	{
		crhyx result = null;
		try
		{
			System.IO.Stream stream;
			crhyx content = p0.puupi;
			// Content is already open only for targets from TruncateExisting, and its stream is
			// reused as it is.
			if (content != null)
			{
				stream = p0.puupi.etqrp();
			}
			else
			{
				// Only three access values may open stored content; any other raises fzvds, which
				// jtqfd maps to jufvc.
				if (p1 != chmbc.xsgqw && p1 != chmbc.kxbme && p1 != chmbc.hiitp)
				{
					throw new fzvds(k.z(258));
				}
				itrlf access = new itrlf(vmyct.vkosr(p1));
				content = uylug.rgdwe(p0.aatcp, access);
				stream = content.etqrp();
			}
			// With memory buffering on, the caller works on a memory copy and the original content
			// is disposed in the finally block when its stream was replaced; the copy is written
			// back to the storage only on flush. With buffering off, the storage content is
			// returned as is and nothing is disposed.
			if (fvlvb)
			{
				// hiitp copies the existing bytes into memory and rewinds the copy so that reading
				// starts at offset 0.
				if (p1 == chmbc.hiitp)
				{
					MemoryStream memoryStream = new MemoryStream();
					stream.CopyTo(memoryStream);
					memoryStream.Position = 0L;
					stream = memoryStream;
				}
				if (p1 == chmbc.kxbme)
				{
					// kxbme starts from an empty buffer and does not read the stored bytes.
					stream = new MemoryStream();
				}
				if (p1 != chmbc.xsgqw)
				{
					result = content;
				}
				// For xsgqw, result stays null, so the stored content is rewrapped around its own
				// stream and is not disposed.
				content = crhyx.zxiyc(stream);
			}
			return content;
		}
		finally
		{
			result?.Dispose();
		}
	}

	private static btvtd ToItemInfo(xtecu p0)
	{
		xtecu target = p0;
		// Item type and the uncxk lookup use the klvei target, while the size, name and times come
		// from p0 itself.
		if (p0.kccut)
		{
			target = ((jzawt)p0).klvei();
		}
		object obj;
		btvtd info = null;
		try
		{
			if (target.uncxk.ttdeu(k.z(4787), out obj))
			{
				info = obj as btvtd;
				// The cached btvtd has dfgik set only while the new btvtd is built; the finally
				// block resets it even when construction throws.
				info.dfgik = true;
			}
			mcied times = p0.xynoo;
			// The type is (ItemType)1 when cytuh is set and 0 otherwise.
			return new btvtd((Rebex.IO.ItemType)(target.cytuh ? 1 : 0), vmyct.gpuoq(p0.hbwjw.wepyy), p0.ppwcu, p0.wkugp, times.wojzt, times.hwwul, times.ffidw);
		}
		finally
		{
			if (info != null)
			{
				info.dfgik = false;
			}
		}
	}

	private FileTarget ResolveFile(string p0, xjbtw p1, chmbc p2)
	{
		FileTarget result = null;
		switch (p1)
		{
		case xjbtw.xsgqw:
			result = CreateNew(p0, p1, p2);
			break;
		case xjbtw.hiitp:
			result = CreateOrTruncate(p0, p1, p2);
			break;
		case xjbtw.zshsc:
			result = Truncate(p0, p2);
			break;
		case xjbtw.nvntb:
			result = OpenExisting(p0, p1, p2);
			break;
		case xjbtw.yyeeq:
			result = OpenOrCreate(p0, p1, p2);
			break;
		default:
			ThrowUnexpected(null);
			break;
		}
		// Only OpenExisting and TruncateExisting can return null, when the path is missing, and
		// that becomes not found.
		if (result == null)
		{
			ThrowNotFound();
		}
		return result;
	}

	private FileTarget OpenOrCreate(string p0, xjbtw p1, chmbc p2)
	{
		// CreateNew checks again whether the path exists, so an item that appears between the two
		// calls is reported as already existing.
		return OpenExisting(p0, p1, p2) ?? CreateNew(p0, p1, p2);
	}

	private FileTarget OpenExisting(string p0, xjbtw p1, chmbc p2)
	{
		xtecu item;
		using (wptlx.qyiwz())
		{
			item = uylug.xtlog(p0);
		}
		if (item == null)
		{
			return null;
		}
		if (item.kccut)
		{
			item = ((jzawt)item).klvei();
		}
		// For a directory, file is null; the FileHandle constructor then throws
		// ArgumentNullException, which jtqfd wraps with ThrowUnexpected.
		rojik file = item as rojik;
		return new FileTarget
		{
			aatcp = file,
			puupi = null
		};
	}

	private FileTarget Truncate(string p0, chmbc p1)
	{
		return TruncateExisting(p0, p1);
	}

	private FileTarget CreateOrTruncate(string p0, xjbtw p1, chmbc p2)
	{
		if (!uylug.fqrhg(p0))
		{
			// A missing path is created empty, so there is nothing to truncate.
			return CreateFile(p0);
		}
		return TruncateExisting(p0, p2);
	}

	private FileTarget TruncateExisting(string p0, chmbc p1)
	{
		xtecu item = uylug.xtlog(p0);
		if (item == null)
		{
			return null;
		}
		if (item.kccut)
		{
			item = ((jzawt)item).klvei();
		}
		rojik file = item as rojik;
		// For xsgqw access the stored content is first replaced by crhyx.hziwd through ghmme.
		if (p1 == chmbc.xsgqw)
		{
			uylug.ghmme(file, crhyx.hziwd());
		}
		crhyx content = uylug.rgdwe(item, new itrlf(vmyct.vkosr(p1)));
		System.IO.Stream stream = content.etqrp();
		// The length is cut to 0 and is stored back only when buffering is on. The open content is
		// returned so that OpenContent reuses it.
		ResizeStream(stream, 0L);
		StoreContent(item, stream);
		return new FileTarget
		{
			puupi = content,
			aatcp = file
		};
	}

	private FileTarget CreateNew(string p0, xjbtw p1, chmbc p2)
	{
		if (uylug.fqrhg(p0))
		{
			ThrowAlreadyExists();
		}
		return CreateFile(p0);
	}

	private FileTarget CreateFile(string p0)
	{
		string name = tpxuw.kwooz(p0);
		string parentPath = tpxuw.zovqy(p0);
		xtecu parent = uylug.xtlog(parentPath);
		if (parent == null)
		{
			// The parent must exist; a link parent is followed to its target.
			ThrowNotFound();
		}
		if (parent.kccut)
		{
			parent = ((jzawt)parent).klvei();
		}
		// The file is built by the parent's mltkx and registered with mretg under parentPath. A
		// parent that is not a jwudm is passed as null.
		rojik file = parent.mltkx.zapnc(name, parent as jwudm, new egrue());
		file = (rojik)uylug.mretg(parentPath, file);
		return new FileTarget
		{
			aatcp = file,
			puupi = null
		};
	}

	private static bool PathsEqual(string p0, string p1)
	{
		// Comparison is ordinal and ignores case, so "/Data" and "/data" count as the same parent.
		return p0.Equals(p1, StringComparison.OrdinalIgnoreCase);
	}

	private void ApplyLength(xtecu p0, btvtd p1)
	{
		if (HasLength(p1))
		{
			using crhyx content = uylug.rgdwe(p0, itrlf.pgtqr);
			Stream stream = content.etqrp();
			ResizeStream(stream, p1.crktl);
			StoreContent(p0, stream);
		}
	}

	private System.IO.Stream ResizeStream(System.IO.Stream p0, long p1)
	{
		long length = p0.Length;
		long num = p1;
		// SetLength is called only when the length changes; the same stream is returned.
		if (length != num)
		{
			p0.SetLength(p1);
		}
		return p0;
	}

	private void StoreContent(xtecu p0, System.IO.Stream p1)
	{
		// Without buffering nothing is written back here.
		if (fvlvb)
		{
			uylug.ghmme(p0, crhyx.ofkks(p1));
		}
	}

	private void ApplyTimes(xtecu p0, btvtd p1)
	{
		if (HasTimes(p1))
		{
			// Each bit chooses one time from p1 or keeps the stored one. For example, bipbn 0x50
			// takes hojkr and edaxc from p1 and keeps the stored hwwul. The mcied arguments map to
			// wojzt, ffidw and hwwul.
			DateTime dateTime = ((((int)p1.bipbn & 0x40) == 64) ? p1.hojkr : p0.xynoo.ffidw);
			DateTime dateTime2 = ((((int)p1.bipbn & 0x20) == 32) ? p1.grdaq : p0.xynoo.hwwul);
			DateTime value = ((((int)p1.bipbn & 0x10) == 16) ? p1.edaxc : p0.xynoo.wojzt);
			uylug.vgxjq(p0, new mcied(value, dateTime, dateTime2));
		}
	}

	private static bool HasTimes(btvtd p0)
	{
		// Any of bits 0x10, 0x20 or 0x40 counts; a mask of 0x08 alone changes only the length.
		return ((int)p0.bipbn & 0x70) > 0;
	}

	private bool HasLength(btvtd p0)
	{
		return ((int)p0.bipbn & 8) != 0;
	}

	private static void ThrowUnexpected(Exception p0)
	{
		// The default code and a zero number are used, and the cause is kept as the inner
		// exception.
		throw new hyazq(default(ijfrs), 0, k.z(258), p0);
	}

	private void Delete(string p0, zxeln p1)
	{
		if (string.IsNullOrEmpty(p0))
		{
			// The path itself is used as the exception message.
			throw new ArgumentException(p0);
		}
		try
		{
			xtecu item = uylug.xtlog(p0);
			if (item == null)
			{
				ThrowNotFound();
			}
			// Order matters: existence, then kind, then emptiness, and only then exwmd removes the
			// item.
			EnsureKind(item, p1);
			EnsureEmpty(item);
			uylug.exwmd(item);
		}
		catch (hyazq)
		{
			throw;
		}
		catch (gukgo)
		{
			ThrowNotFound();
		}
		catch (amsxd p2)
		{
			ThrowNotAllowed(p2);
		}
		catch (dfrqm p3)
		{
			ThrowWithMessage(p3);
		}
		catch (fzvds p4)
		{
			throw ToIoException(p4);
		}
		catch (Exception ex)
		{
			ThrowUnexpected(ex);
		}
	}

	private void EnsureEmpty(xtecu p0)
	{
		// Only directories (cytuh) are checked, and one child from jbdex is enough to refuse the
		// delete with ngbfd.
		if (p0.cytuh && p0.jbdex().Any())
		{
			throw new hyazq(ijfrs.ngbfd);
		}
	}

	private void EnsureKind(xtecu p0, zxeln p1)
	{
		xtecu target = p0;
		if (p0.kccut)
		{
			target = ((jzawt)p0).klvei();
		}
		// The kind is compared on the klvei target, so a link counts as whatever it points to.
		if (target.jeanm != p1)
		{
			ThrowNotFound();
		}
	}

	private static void ThrowNotFound()
	{
		// The exception is built by yncwf.eyfpu from the bllbg code.
		throw yncwf.eyfpu(ijfrs.bllbg);
	}

	private void ThrowAlreadyExists()
	{
		throw new hyazq(ijfrs.hluzd);
	}

	/// <summary>
	/// Base for open handles: holds the owner and item, and runs OnClose at most once.
	/// </summary>
	private abstract class ItemHandle : vljbo
	{
		private bool disposed;

		private ombkk owner;

		private xtecu item;

		protected ItemHandle(ombkk p0, xtecu p1)
		{
			Owner = p0;
			Item = p1;
			disposed = false;
		}

		protected ombkk Owner
		{
			get
			{
				return owner;
			}
			private set
			{
				owner = value;
			}
		}

		protected xtecu Item
		{
			get
			{
				return item;
			}
			private set
			{
				item = value;
			}
		}

		protected abstract void OnClose(bool p0);

		void vljbo.nenit(bool p0)
		{
			if (disposed)
			{
				return;
			}
			OnClose(p0);
			// disposed is set only after OnClose returns, so a close that throws leaves the handle
			// open and a later close tries again.
			disposed = true;
		}

		void vljbo.auisg(btvtd p0)
		{
			EnsureNotDisposed();
			ApplyInfo(p0);
		}

		protected void EnsureNotDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
		}

		protected virtual void ApplyInfo(btvtd p0)
		{
			try
			{
				// The base handle applies only times; FileHandle adds the length.
				Owner.ApplyTimes(Item, p0);
			}
			catch (hyazq)
			{
				throw;
			}
			catch (Exception ex)
			{
				ThrowUnexpected(ex);
			}
		}
	}

	/// <summary>
	/// Directory listing handle that yields entries one at a time through okqzz.
	/// </summary>
	private class DirectoryHandle : ItemHandle, iozbx
	{
		private readonly IEnumerator<btvtd> entries;

		public DirectoryHandle(ombkk p0, jwudm p1, IEnumerable<xtecu> p2)
			: base(p0, p1)
		{
			if (p1 == null)
			{
				throw new ArgumentNullException(k.z(4617));
			}
			if (p2 == null)
			{
				throw new ArgumentNullException(k.z(279));
			}
			mcied times = p1.xynoo;
			btvtd current = new btvtd((Rebex.IO.ItemType)1, null, k.z(4838), 0L, times.wojzt, times.hwwul, times.ffidw);
			btvtd parent = new btvtd((Rebex.IO.ItemType)1, null, k.z(4836), 0L, times.wojzt, times.hwwul, times.ffidw);
			// The two leading entries are built from the directory's own times with size 0.
			// ToItemInfo runs lazily for each child as okqzz advances.
			IEnumerable<btvtd> all = p2.Select(ToItemInfo).Prepend(parent).Prepend(current);
			entries = all.GetEnumerator();
		}

		btvtd iozbx.okqzz()
		{
			EnsureNotDisposed();
			try
			{
				// After the last entry this returns null instead of throwing.
				return entries.MoveNext() ? entries.Current : null;
			}
			catch (fzvds ex)
			{
				throw ToIoException(ex);
			}
		}

		protected override void OnClose(bool p0)
		{
			entries.Dispose();
		}
	}

	/// <summary>
	/// Open file handle; read and write go straight to the content stream, and close writes
	/// buffered changes back.
	/// </summary>
	private class FileHandle : ItemHandle, bdyit
	{
		private readonly chmbc access;

		private bool modified;

		private string path;

		private crhyx content;

		public FileHandle(ombkk p0, rojik p1, string p2, crhyx p3, chmbc p4)
			: base(p0, p1)
		{
			if (p1 == null)
			{
				throw new ArgumentNullException(k.z(366));
			}
			if (p2 == null)
			{
				throw new ArgumentNullException(k.z(357));
			}
			if (p3 == null)
			{
				throw new ArgumentNullException(k.z(372));
			}
			pishn = p2;
			najrs = p3;
			modified = false;
			access = p4;
		}

		public string pishn
		{
			get
			{
				return path;
			}
			private set
			{
				path = value;
			}
		}

		public crhyx najrs
		{
			get
			{
				return content;
			}
			private set
			{
				content = value;
			}
		}

		long bdyit.zvpvz(vdcis p0, long p1)
		{
			try
			{
				// vdcis is mapped to SeekOrigin by vmyct.bnxwo; other failures become SeekError.
				SeekOrigin origin = vmyct.bnxwo(p0);
				return najrs.etqrp().Seek(p1, origin);
			}
			catch (fzvds ex)
			{
				throw ToIoException(ex);
			}
			catch (Exception ex)
			{
				throw yncwf.muwwq(ijfrs.SeekError, ex);
			}
		}

		int bdyit.drmqs(byte[] p0, int p1, int p2)
		{
			lqvle.yqmdq(p0, p1, p2);
			// amzio checks that the handle's access allows reading before the stream is used.
			amzio.mzyuq(access);
			try
			{
				return najrs.etqrp().Read(p0, p1, p2);
			}
			catch (fzvds ex)
			{
				throw ToIoException(ex);
			}
			catch (Exception ex)
			{
				throw yncwf.muwwq(ijfrs.ReadError, ex);
			}
		}

		void bdyit.rmild(byte[] p0, int p1, int p2)
		{
			lqvle.yqmdq(p0, p1, p2);
			amzio.dvboz(access);
			try
			{
				// The flag is set before writing, so close flushes even after a write that failed
				// partway.
				MarkModified();
				najrs.etqrp().Write(p0, p1, p2);
			}
			catch (amsxd ex)
			{
				ThrowNotAllowed(ex);
			}
			catch (fzvds ex)
			{
				throw ToIoException(ex);
			}
			catch (Exception ex)
			{
				throw yncwf.muwwq(ijfrs.WriteError, ex);
			}
		}

		void bdyit.heebv()
		{
			throw new NotSupportedException();
		}

		protected override void ApplyInfo(btvtd p0)
		{
			base.ApplyInfo(p0);
			try
			{
				if (Owner.HasLength(p0))
				{
					// The open stream is resized and flushed at once, so the stored length matches
					// without waiting for close.
					najrs.etqrp().SetLength(p0.crktl);
					Flush();
				}
			}
			catch (hyazq)
			{
				throw;
			}
			catch (fzvds ex)
			{
				throw ToIoException(ex);
			}
			catch (Exception ex)
			{
				ThrowUnexpected(ex);
			}
		}

		protected override void OnClose(bool p0)
		{
			try
			{
				// clvos receives the negated close flag before the flush, and the content is
				// disposed last.
				najrs.clvos(!p0);
				if (modified)
				{
					Flush();
				}
				najrs.Dispose();
			}
			catch (hyazq)
			{
				throw;
			}
			catch (fzvds ex)
			{
				throw ToIoException(ex);
			}
			catch (Exception ex)
			{
				ThrowUnexpected(ex);
			}
		}

		private void Flush()
		{
			ombkk fileSystemOwner = Owner;
			if (fileSystemOwner.fvlvb)
			{
				// The stream is rewound so that ghmme stores the whole buffer; without buffering
				// only the flag is cleared.
				najrs.etqrp().Position = 0L;
				fileSystemOwner.uylug.ghmme(Item, najrs);
			}
			ClearModified();
		}

		private void MarkModified()
		{
			modified = true;
		}

		private void ClearModified()
		{
			modified = false;
		}
	}

	/// <summary>
	/// Pairs the resolved file with optional content that is already open; content is set only by
	/// TruncateExisting.
	/// </summary>
	private class FileTarget
	{
		private rojik file;

		private crhyx content;

		public rojik aatcp
		{
			get
			{
				return file;
			}
			set
			{
				file = value;
			}
		}

		public crhyx puupi
		{
			get
			{
				return content;
			}
			set
			{
				content = value;
			}
		}
	}
}
