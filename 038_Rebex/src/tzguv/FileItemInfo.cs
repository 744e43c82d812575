/*
 * Holds one file-system entry's attributes, each of them optional. The constructor stores only the
 * values that are supplied and sets a matching msvty flag in fields for each one, so readers check
 * Fields before trusting a property. Values that are not supplied keep their defaults, such as
 * zero length or DateTime.MinValue. Supplied times are stored in UTC. Name and LastWriteTime can
 * be reassigned later, but their setters leave fields unchanged.
 */
using System;

namespace tzguv {

	internal class FileItemInfo {
		msvty fields;
		eoioe itemType;
		oiwpd permissions;
		string name;
		long length;
		DateTime creationTime;
		DateTime lastWriteTime;
		DateTime lastAccessTime;
		public msvty Fields {
			get {
				return fields;
			}
		}
		public eoioe ItemType {
			get {
				return itemType;
			}
		}
		public oiwpd Permissions {
			get {
				return permissions;
			}
		}
		public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}
		public long Length {
			get {
				return length;
			}
		}
		public DateTime CreationTime {
			get {
				return creationTime;
			}
		}
		public DateTime LastWriteTime {
			get {
				return lastWriteTime;
			}
			set {
				lastWriteTime = value;
			}
		}
		public DateTime LastAccessTime {
			get {
				return lastAccessTime;
			}
		}
		public FileItemInfo(System.Nullable<eoioe> itemType, System.Nullable<oiwpd> permissions, string name, System.Nullable<long> length, System.Nullable<DateTime> creationTime, System.Nullable<DateTime> lastWriteTime, System.Nullable<DateTime> lastAccessTime) {
			if (itemType != null) {
				fields |= msvty.mcvpq;
				this.itemType = (eoioe)itemType;
			}
			if (permissions != null) {
				fields |= msvty.jhgjz;
				this.permissions = (oiwpd)permissions;
			}
			if (name != null) {
				fields |= msvty.xnaye;
				this.name = name;
			}
			if (length != null) {
				fields |= msvty.rcmyw;
				this.length = (long)length;
			}
			if (creationTime != null) {
				fields |= msvty.gxmof;
				// ToUniversalTime treats a value whose Kind is Unspecified as local time and
				// converts it, while a Utc value is kept as is.
				this.creationTime = ((DateTime)creationTime).ToUniversalTime();
			}
			if (lastWriteTime != null) {
				fields |= msvty.gtufl;
				this.lastWriteTime = ((DateTime)lastWriteTime).ToUniversalTime();
			}
			if (lastAccessTime != null) {
				fields |= msvty.albez;
				this.lastAccessTime = ((DateTime)lastAccessTime).ToUniversalTime();
			}
			Processed = false;
		}

		/// <summary>
		/// Set to false by the constructor; nothing else in this class changes it.
		/// </summary>
		bool processed;
		internal bool Processed {
			get {
				return processed;
			}
			set {
				processed = value;
			}
		}

	}
}
