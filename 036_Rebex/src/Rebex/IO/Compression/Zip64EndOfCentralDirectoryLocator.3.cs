/*
 * Reads, checks and writes the fixed 20-byte Zip64 locator that sits just before the classic end
 * record and points at the Zip64 record. The reading constructor seeks, checks the signature,
 * reads the disk fields and the record position, and rejects multidisk layouts, while IsValid only
 * probes the signature. For writing, the owner sets Position and Write emits the fields where the
 * stream stands.
 */
namespace Rebex.IO.Compression
{
	// This structure is only used when Zip64 mode is required!
	internal class Zip64EndOfCentralDirectoryLocator
	{
		//---- structure metadata ----

		private const uint HDR = 0x07064B50;
		public const long Size = 20;

		//---- backing file structure ----

		public long Position;
		private uint m_dirInDisk;
		private uint m_startDisk;
		private readonly EndOfCentralDirectory m_zipDir;

		//---- constructors ----

		public Zip64EndOfCentralDirectoryLocator(EndOfCentralDirectory zipDir)
		{
			m_zipDir = zipDir;

			// Defaulting to 1 matches what the reading constructor demands, so a written locator
			// passes its own check.
			m_startDisk = 1;
		}

		public Zip64EndOfCentralDirectoryLocator(EndOfCentralDirectory zipDir, long startPosition)
		{
			m_zipDir = zipDir;

			// ensure position
			long posReal = m_zipDir.Stream.Seek(startPosition, System.IO.SeekOrigin.Begin);

			// verify header signature
			if (HDR != m_zipDir.Stream.IB())
				throw new ZipException(
					"Invalid or corrupted ZIP archive.",
					new ZipException(
						"Cannot find ZIP64 end-of-central-directory record.",
						ArchiveProblemType.CorruptedArchive
					)
				);

			// read structure
			m_dirInDisk = m_zipDir.Stream.IB();
			// Absolute offset of the Zip64 record, where parsing of that record starts.
			Position = m_zipDir.Stream.JB();
			m_startDisk = m_zipDir.Stream.IB();

			// verify
			if (m_dirInDisk > 0 || m_startDisk != 1)
				throw new ZipException(
					"Multidisk archives are not supported.",
					ArchiveProblemType.UnsupportedFeature
				);
		}

		//---- utilities ----

		public static bool IsValid(EndOfCentralDirectory zipDir, long position)
		{
			// Negative when the end record starts less than 20 bytes into the stream, so no
			// locator fits.
			if (position < 0)
				return false;

			var posReal = zipDir.Stream.Seek(position, System.IO.SeekOrigin.Begin);
			return HDR == zipDir.Stream.IB();
		}

		//---- file operations ----

		public void Write()
		{
			// write header
			m_zipDir.Stream.LB(HDR);
			m_zipDir.Stream.LB(m_dirInDisk);
			m_zipDir.Stream.MB(Position);
			m_zipDir.Stream.LB(m_startDisk);
		}
	}
}
