using kfftx = hlyiy.PlatformUtils;
using grhia = Rebex.FileSystemHelper;
using wxlup = bovsh.qqxew;
using vyoqn = Rebex.IO.TraversalMode;
using hjwht = Rebex.IO.Compression.ArchiveOperation;
using emrhw = Rebex.IO.Compression.Streams.OpenMode;
using ovhae = Rebex.StringUtil;
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
namespace gxmkg
{
	/// <summary>
	/// A class used to manage ZIP archives.
	/// </summary>
	public class ugsbp
	{
		private int compressionLevel;
		/// <summary>
		/// Initializes a new instance of the <see cref="ugsbp"/> class.
		/// </summary>
		public ugsbp()
		{
			kfftx.EnsureInitialized();
			// Level 6 is the default; the setter accepts only 0 through 9.
			this.compressionLevel = 6;
		}
		/// <summary>
		/// Gets or sets the compression level.
		/// </summary>
		public int wmrdk
		{
			get { return compressionLevel; }
			set
			{
				if ((value < 0) || (value > 9))
					throw przdo.khwxb.sirmd("value", value, "Invalid compression level. Possible values are 0-9.");
				this.compressionLevel = value;
			}
		}
		/// <summary>
		/// Creates a new archive from the specified source folder or file.
		/// </summary>
		/// <param name="sourcePath">The path to the directory or file that should be compressed.</param>
		/// <param name="options">Options for searching the <paramref name="sourcePath"/>.</param>
		/// <param name="archivePath">The path to the zip file to create.</param>
		public void arxpy(string sourcePath, vyoqn options, string archivePath)
		{
			dshnz files = new dshnz(wxlup.CreateDefault(), sourcePath, options, hjwht.Add);
			jpgid(files.akoyj, archivePath);
		}
		/// <summary>
		/// Creates a new archive from the specified files.
		/// </summary>
		/// <param name="files">Collection of files to be added to the archive.</param>
		/// <param name="archivePath">The path to the zip file to create.</param>
		public void jpgid(scxif files, string archivePath)
		{
			// The parameter name reported is "set", not "files".
			if (files == null) throw new ArgumentNullException("set", "Set cannot be null.");
			if (archivePath == null) throw new ArgumentNullException("archivePath", "Path cannot be null.");
			if (archivePath.Length == 0) throw new ArgumentException("Path cannot be empty.", "archivePath");
			bbzdf dos = null;
			try
			{
				foreach (lcfzw item in files.xpwpg())
				{
					// Items failing this check are skipped; if no item passes, no archive file is
					// created at all.
					if (item.IsFile)
					{
						String entryName = item.Path;
						DateTime? lastWriteTime = item.xplbq;
						String comment = null;
						// The first accepted item creates the archive stream with its own entry
						// header, and every later item starts a new entry in the same stream.
						if (dos == null) // create a new archive
						{
							dos = new bbzdf(grhia.Create(archivePath, CreateException), emrhw.Write, this.wmrdk, entryName, lastWriteTime, comment);
						}
						else // continue in the existing archive
						{
							dos.lgbrd(entryName, lastWriteTime, comment);
						}
						using (Stream fis = grhia.Open(item.csgbn, FileMode.Open, FileAccess.Read, FileShare.Read, CreateException))
						{
							fis.CopyTo(dos);
						}
					}
				}
			}
			finally
			{
				// Closing in finally writes out the archive even when copying a file throws
				// midway.
				if (dos != null)
					dos.Close();
			}
		}
		/// <summary>
		/// Extracts the specified archive to the specified folder. The destination directory must already exist.
		/// </summary>
		/// <param name="archivePath">The path to the archive to extract.</param>
		/// <param name="outputFolder">The path where the archive will be extracted.</param>
		public void yzvax(string archivePath, string outputFolder)
		{
			if (archivePath == null) throw new ArgumentNullException("archivePath", "Path cannot be null.");
			if (archivePath.Length == 0) throw new ArgumentException("Path cannot be empty.", "archivePath");
			if (outputFolder == null) throw new ArgumentNullException("outputFolder", "Path cannot be null.");
			if (outputFolder.Length == 0) throw new ArgumentException("Path cannot be empty.", "outputFolder");
			// The target folder must already exist; only subfolders named inside entries are
			// created below.
			if (!grhia.IsDirectoryExisting(outputFolder)) throw new miaci(ovhae.Format("Could not find target directory ('{0}').", outputFolder));
			using (var zis = new xlsdq(grhia.Open(archivePath, FileMode.Open, FileAccess.Read, FileShare.Read, CreateException), emrhw.Read))
			{
				while (zis.qzvjp())
				{
					var filename = zis.mybrn;
					// An entry without a name falls back to the archive file name without
					// extension, and then to "-" if that is empty as well.
					if (string.IsNullOrEmpty(filename))
						filename = System.IO.Path.GetFileNameWithoutExtension(archivePath);
					if (string.IsNullOrEmpty(filename))
						filename = "-";
					var itemPath = System.IO.Path.Combine(outputFolder, filename);
					// Entry names containing ".." or rooted paths are rejected before anything is
					// written outside the target folder.
					if (!IsInsideFolder(outputFolder, itemPath))
						throw new miaci(ovhae.Format("Entry '{0}' points outside of the target directory.", filename));
					var dir = System.IO.Path.GetDirectoryName(itemPath);
					if (!grhia.IsDirectoryExisting(dir))
						grhia.CreateDirectory(dir);
					using (Stream fos = grhia.Create(itemPath, CreateException))
					{
						zis.CopyTo(fos);
					}
				}
			}
		}
		private static bool IsInsideFolder(string folder, string path)
		{
			var basePath = System.IO.Path.GetFullPath(folder);
			// A trailing separator is added so a sibling such as "out2" is not taken as lying
			// inside "out".
			if (!System.IO.Path.EndsInDirectorySeparator(basePath))
				basePath += System.IO.Path.DirectorySeparatorChar;
			var fullPath = System.IO.Path.GetFullPath(path);
			// Ordinal comparison is used, so paths differing only in letter case count as outside.
			return fullPath.StartsWith(basePath, StringComparison.Ordinal);
		}
		private static miaci CreateException(string message, Exception innerException)
		{
			return new miaci(message, innerException);
		}
	}
}
