using System;
using System.Collections.Generic;
using Rebex.IO;
using System.Text;
using System.Globalization;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Represents the reply to an extended SSH_FXP_EXTENDED ("check-file-name") packet.
	/// </summary>
	internal class FxpCheckFileNameReply : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		private ChecksumAlgorithm _hashAlgoUsed;
		private List<byte[]> _hashes;

		/// <summary>
		/// Maps each algorithm to its digest size in bytes, which is how the reply body is split
		/// into separate hashes.
		/// </summary>
		private static Dictionary<ChecksumAlgorithm, int> _hashLengths;

		/// <summary>
		/// Initializes the <see cref="FxpCheckFileNameReply"/> class.
		/// </summary>
		static FxpCheckFileNameReply()
		{
			_hashLengths = new Dictionary<ChecksumAlgorithm, int>();

			_hashLengths.Add(ChecksumAlgorithm.Crc32, 4);
			_hashLengths.Add(ChecksumAlgorithm.Md5, 16);
			_hashLengths.Add(ChecksumAlgorithm.Sha1, 20);
			_hashLengths.Add(ChecksumAlgorithm.Sha224, 28);
			_hashLengths.Add(ChecksumAlgorithm.Sha256, 32);
			_hashLengths.Add(ChecksumAlgorithm.Sha384, 48);
			_hashLengths.Add(ChecksumAlgorithm.Sha512, 64);
		}

		/// <summary>
		/// Gets the request identifier.
		/// </summary>
		/// <value>The request identifier.</value>
		public uint RequestId
		{
			get { return _requestId; }
		}

		/// <summary>
		/// Gets the hash algo used.
		/// </summary>
		/// <value>The hash algo used.</value>
		public ChecksumAlgorithm HashAlgoUsed
		{
			get { return _hashAlgoUsed; }
		}

		/// <summary>
		/// Gets the array of file hashes, matching the file blocks requested.
		/// </summary>
		/// <value>The hashes.</value>
		public List<byte[]> Hashes
		{
			get { return _hashes; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FxpCheckFileNameReply"/> class.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		/// <param name="encoding">The encoding.</param>
		public FxpCheckFileNameReply(byte[] buffer, int offset, int count, Encoding encoding)
		{
			var parser = new PacketParser(buffer, offset, count, encoding);
			byte type = parser.ReadByte();
			if (type != (byte)FxpPacketType.SSH_FXP_EXTENDED_REPLY)
				throw new InvalidOperationException("Invalid message.");

			this._requestId = parser.ReadUInt32();

			string hash_algo = parser.ReadString();
            // The name is upper-cased and parsed case-insensitively, so "sha256" and "SHA256" both
            // resolve. An unrecognised name makes Enum.Parse throw.
            this._hashAlgoUsed = (ChecksumAlgorithm)Enum.Parse(typeof(ChecksumAlgorithm), hash_algo.ToUpper(CultureInfo.InvariantCulture), true);

			// An algorithm that parses but has no entry in the table makes the indexer throw
			// KeyNotFoundException.
			int hash_length = _hashLengths[this._hashAlgoUsed];

			this._hashes = new List<byte[]>();
			// Whatever follows the algorithm name is read as back-to-back digests of the same
			// size. For example, 64 remaining bytes with Sha256 give two hashes. An empty
			// remainder gives an empty list.
			while (parser.Remaining > 0)
			{
				this._hashes.Add(parser.ReadBytes(hash_length));
			}
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_EXTENDED_REPLY ({0}, '{1}', count:{2})", _requestId, _hashAlgoUsed, _hashes.Count);
		}
	}
}
