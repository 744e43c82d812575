/*
 * Accepts only ReservedFlags.None, writing or returning the token "None". Any other value,
 * including any combination of flags, throws ArgumentOutOfRangeException for the parameter
 * "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class ReservedFlagsConverter
	{
		/// <summary>
		/// The equality test matches None alone, so every other value throws before the writer is
		/// used.
		/// </summary>
		public static void Write(XmlWriter writer, ReservedFlags value)
		{
			ReservedFlags flags = value;
			bool flag = flags == ReservedFlags.None;
			if (flag)
			{
				writer.WriteValue("None");
			}
			else
			{
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Yields "None" for ReservedFlags.None and throws for everything else.
		/// </summary>
		public static string ToValueString(ReservedFlags value)
		{
			ReservedFlags flags = value;
			bool flag = flags == ReservedFlags.None;
			string result;
			if (flag)
			{
				result = "None";
			}
			else
			{
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			return result;
		}
	}
}
