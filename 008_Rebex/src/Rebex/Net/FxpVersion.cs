using System;
using System.Text;
using Rebex.IO;
using System.Collections.Generic;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_VERSION message.
	/// </summary>
	internal class FxpVersion : Packet
	{
		private readonly int _version;
		/// <summary>
		/// Keyed by extension name, so each name maps to exactly one data block.
		/// </summary>
		private readonly Dictionary<string, byte[]> _extensions = new Dictionary<string, byte[]>();

		private SftpServerBrand _brand;

		/// <summary>
		/// Server brand.
		/// </summary>
		public SftpServerBrand Brand
		{
			get { return _brand; }
			set { _brand = value; }
		}
		
		/// <summary>
		/// Gets the server version.
		/// </summary>
		public int Version
		{
			get { return _version; }
		}

		/// <summary>
		/// Gets an array of supported extension names.
		/// </summary>
		/// <returns>An array containing names of extensions that are supported by server. Can be empty (but not null).</returns>
		public string[] GetExtensions()
		{
			// The array is sized from the key count, so it is empty rather than null when the
			// server sent no extensions.
			var arr = new string[_extensions.Keys.Count];
			_extensions.Keys.CopyTo(arr, 0);
			return arr;
		}

		/// <summary>
		/// Gets extension data.
		/// </summary>
		/// <param name="name">Extension name.</param>
		/// <returns>An array of received bytes or <c>null</c> if such extension was not received.</returns>
		public byte[] GetExtensionData(string name)
		{
			byte[] val;
			// A missing extension yields null instead of an exception, so callers must test for
			// null.
			if (!_extensions.TryGetValue(name, out val))
				return null;
			return val;
		}

		public string GetExtensionString(string name, Encoding encoding)
		{
			var data = GetExtensionData(name);
			if (data == null)
				return null;
			// Decodes the whole block with the caller's encoding, which may differ from the
			// parser's encoding.
			return encoding.GetString(data, 0, data.Length);
		}

		/// <summary>
		/// Initializes a new instance from the data received from the server.
		/// </summary>
		/// <param name="buffer">Buffer.</param>
		/// <param name="offset">Start buffer offset.</param>
		/// <param name="count">Number of bytes to process.</param>
		/// <param name="encoding">Encoding for encoding Unicode strings.</param>
		public FxpVersion(byte[] buffer, int offset, int count, Encoding encoding)
		{
			var pr = new PacketParser(buffer, offset, count, encoding);
			byte type = pr.ReadByte();
			if (type != (byte)PacketType.Version)
				throw new InvalidOperationException("Invalid message.");
			// The wire value is unsigned; a value above int.MaxValue becomes negative after this
			// unchecked cast.
			_version = (int)pr.ReadUInt32();
			// Every byte after the version is read as name and data pairs until the buffer is used
			// up.
			while (pr.Remaining > 0)
			{
				string name = pr.ReadString();
				byte[] data = pr.ReadBytes();
				// When a name repeats, the first occurrence wins and later ones are dropped
				// without error.
				if (!_extensions.ContainsKey(name))
					_extensions.Add(name, data);
			}
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			// Adds the plural "s" for every count except one, so zero reads "0 extensions".
			return StringUtil.Format("SSH_FXP_VERSION ({0}, {1} extension{2})",
				_version, _extensions.Count, _extensions.Count != 1 ? "s" : "");
		}
	}
}
