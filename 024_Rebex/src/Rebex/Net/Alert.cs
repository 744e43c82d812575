using System;

namespace Rebex.Net
{
	// http://isi.edu/in-notes/rfc2246.txt
	// 7.2. Alert protocol

	// A.3. Alert messages
	/// <exclude/>
	[Serializable]
	internal class Alert : Fragment
	{
		private byte _level;
		private byte _description;

		// Alert Level (warning or fatal)
		public byte Level
		{
			get { return this._level; }
		}

		// Alert Description (in case of fatal level)
		public byte Description
		{
			get { return this._description; }
		}

		// is this alert fatal
		public bool IsFatal
		{
			// Every non-warning level is fatal. Warnings are also treated as fatal unless they are
			// listed below.
			get 
			{ 
				if (this._level != (byte) AlertLevel.Warning) 
					return true;

				switch ((AlertDescription) this._description)
				{
					case AlertDescription.CloseNotify:
					case AlertDescription.BadCertificate:
					case AlertDescription.UnsupportedCertificate:
					case AlertDescription.CertificateRevoked:
					case AlertDescription.CertificateExpired:
					case AlertDescription.CertificateUnknown:
					case AlertDescription.DecryptError:
					case AlertDescription.UserCanceled:
					case AlertDescription.NoRenegotiation:
						return false;

					default:
						return true; 
				}
			}
		}

		// is this alert close_notify
		public bool IsCloseNotify
		{
			// Checks only the description, whatever the level is.
			get { return this._description == (byte) AlertDescription.CloseNotify; }
		}

		// fragment length
		public override int Length
		{
			get { return 2; }
		}

		// get the full fragment as an array
		public override void CopyTo(byte[] array, int index)
		{
			array[index + 0] = this._level;
			array[index + 1] = this._description;
		}	

		// known construct
		public Alert(AlertLevel level, AlertDescription description) : base(ContentType.Alert)
		{
			this._level = (byte) level;
			this._description = (byte) description;
		}

		// unknown construct
		public Alert(byte level, byte description) : base(ContentType.Alert)
		{
			this._level = level;
			this._description = description;
		}
	}
}
