/*
 * Writes one extension to an hhquf packet stream: a protocol-list tfhlq tagged biuym, a
 * single-protocol tfhlq tagged ggfae, a pqeof value tagged biuym, or the shared dlzoq.zmirm
 * instance.
 */
namespace idwzl
{
	internal static class sroxr
	{
		public static void jyvlm(hhquf packetStream, supgy<string> protocols)
		{
			if (packetStream == null)
			{
				throw new System.ArgumentNullException("packetStream");
			}
			alioc extension = new tfhlq((gplik<string>)protocols, hbord.biuym);
			extension.oldsp(packetStream);
		}

		public static void jxfnj(hhquf packetStream, string protocol)
		{
			if (packetStream == null)
			{
				throw new System.ArgumentNullException("packetStream");
			}
			alioc extension = new tfhlq((gplik<string>)protocol, hbord.ggfae);
			extension.oldsp(packetStream);
		}

		public static void cbiff(hhquf packetStream, int value)
		{
			if (packetStream == null)
			{
				throw new System.ArgumentNullException("packetStream");
			}
			// The int is narrowed to ushort, so in an unchecked context 65537 is written as 1.
			pqeof extension = new pqeof((ushort)value, hbord.biuym);
			extension.oldsp(packetStream);
		}

		public static void czciu(hhquf packetStream)
		{
			if (packetStream == null)
			{
				throw new System.ArgumentNullException("extensions");
			}
			dlzoq.zmirm.oldsp(packetStream);
		}
	}
}
