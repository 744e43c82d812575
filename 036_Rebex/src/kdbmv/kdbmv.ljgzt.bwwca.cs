namespace kdbmv {
	using System;
	using Rebex.IO;
	using Rebex.IO.Compression;

	/// <summary>
	/// Container for the date and times of an item.
	/// </summary>
	/// <include file='XmlDoc.xml' path='/inc/DateTimesClass/*'/>
	internal class ItemDateTimesInfo {

		/// <include file='XmlDoc.xml' path='/inc/LastWrite/*'/>
		public DateTime LastWrite;

		/// <include file='XmlDoc.xml' path='/inc/LastAccess/*'/>
		public DateTime? LastAccess;

		/// <include file='XmlDoc.xml' path='/inc/Creation/*'/>
		public DateTime? Creation;

		/// <summary>
		/// Creates container for DateTimes and initializes it
		/// to the current date and time.
		/// </summary>
		/// <include file='XmlDoc.xml' path='/inc/DateTimesClassInitialize/*'/>
		public ItemDateTimesInfo()
		{
			// Local time is used, not UTC.
			this.LastWrite = DateTime.Now;
		}

		/// <summary>
		/// Creates container for DateTimes and initializes it
		/// with the supplied date and time.
		/// </summary>
		/// <include file='XmlDoc.xml' path='/inc/DateTimesClassInitialize2/*'/>
		public ItemDateTimesInfo(DateTime lastWrite) {
			this.LastWrite = lastWrite;
		}

		/// <summary>
		/// Creates container for DateTimes and initializes
		/// them with values from the given source file.
		/// </summary>
		/// <param name="localPath">Local file-system path to the source file or directory.</param>
		/// <param name="isForFile">Determines whether fill the class with the file values
		/// or the directory values. Does not have meaning if the file-system item given by
		/// the <c>localPath</c> is not a directory.</param>
		/// <include file='XmlDoc.xml' path='/inc/DateTimesClassInitialize3/*'/>
		public ItemDateTimesInfo(string localPath, bool isForFile)
		{
			// A null path gives only the current time, and LastAccess and Creation stay null.
			if (localPath == null) {
				this.LastWrite = DateTime.Now;
				return;
			}

			LocalItem item = new LocalItem(localPath);
			// When the item has no last write time, the current time is used instead.
			this.LastWrite = item.LastWriteTime ?? DateTime.Now;
			this.LastAccess = item.LastAccessTime;
			this.Creation = item.CreationTime;
		}
	}
}
