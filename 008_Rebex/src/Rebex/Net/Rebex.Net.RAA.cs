/*
 * Parses an SFTP name reply. After checking type byte 104, it reads the request id and a uint item
 * count. It then reads that many SftpItem entries from the same reader, passing on the version and
 * flag. The items are collected into an array exposed through YF, and a count of zero gives an
 * empty array.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	internal class RAA : ADA
	{
		private uint requestId;

		private SftpItem[] items;

		public uint VG => requestId;

		public SftpItem[] YF => items;

		public RAA(byte[] data, int offset, int count, Encoding encoding, int version, bool flag)
		{
			TDA reader = new TDA(data, offset, count, encoding);
			byte type = reader.B();
			if (type != 104)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			requestId = reader.N();
			ArrayList list = new ArrayList();
			uint itemCount = reader.N();
			// Each item picks up where the previous one stopped on the shared reader, so items
			// must be read strictly in order.
			for (int i = 0; i < itemCount; i++)
			{
				SftpItem item = new SftpItem(reader, version, flag);
				list.Add(item);
			}
			items = (SftpItem[])list.ToArray(typeof(SftpItem));
		}

		public override string ToString()
		{
			CultureInfo invariantCulture = CultureInfo.InvariantCulture;
			string format = "SSH_FXP_NAME ({0}, {1} item{2})";
			object[] args = new object[3]
			{
				requestId,
				items.Length,
				null
			};
			string suffix;
			// For example, 1 prints "1 item", while 0 or 3 print "items".
			if (items.Length != 1)
			{
				suffix = "s";
			}
			else
			{
				suffix = "";
			}
			args[2] = suffix;
			return string.Format(invariantCulture, format, args);
		}
	}
}
