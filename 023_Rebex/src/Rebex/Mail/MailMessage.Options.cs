/*
 * Holds the options that control how a mail message is handled: four boolean switches (invalid
 * headers, header decoding, TNEF, raw data), a default and a fallback encoding mode, and an
 * internal read-only flag. The properties are plain get/set wrappers, and the constructor supplies
 * the starting values.
 */
using MessageEncodingMode = tzguv.ProcessingMode;
namespace Rebex.Mail
{
	internal class MailMessageOptions
	{
		private bool ignoreInvalidHeaders;
		private bool decodeHeaders;
		private bool processTnef;
		private bool keepRawData;
		private MessageEncodingMode defaultEncodingMode;
		private MessageEncodingMode fallbackEncodingMode;
		private bool isReadOnly;

		public bool IgnoreInvalidHeaders
		{
			get
			{
				return ignoreInvalidHeaders;
			}
			set
			{
				ignoreInvalidHeaders = value;
			}
		}

		public bool DecodeHeaders
		{
			get
			{
				return decodeHeaders;
			}
			set
			{
				decodeHeaders = value;
			}
		}

		public bool ProcessTnef
		{
			get
			{
				return processTnef;
			}
			set
			{
				processTnef = value;
			}
		}

		public bool KeepRawData
		{
			get
			{
				return keepRawData;
			}
			set
			{
				keepRawData = value;
			}
		}

		public MessageEncodingMode DefaultEncodingMode
		{
			get
			{
				return defaultEncodingMode;
			}
			set
			{
				defaultEncodingMode = value;
			}
		}

		public MessageEncodingMode FallbackEncodingMode
		{
			get
			{
				return fallbackEncodingMode;
			}
			set
			{
				fallbackEncodingMode = value;
			}
		}

		/// <summary>
		/// Only code in the same assembly can see this flag, and no other member of this class
		/// reads it.
		/// </summary>
		internal bool IsReadOnly
		{
			get
			{
				return isReadOnly;
			}
			set
			{
				isReadOnly = value;
			}
		}

		/// <summary>
		/// DecodeHeaders and ProcessTnef start as true. IgnoreInvalidHeaders, KeepRawData and
		/// IsReadOnly keep the bool default of false.
		/// </summary>
		internal MailMessageOptions()
		{
			DecodeHeaders = true;
			ProcessTnef = true;
			DefaultEncodingMode = MessageEncodingMode.Default;
			FallbackEncodingMode = MessageEncodingMode.Fallback;
		}
	}
}
