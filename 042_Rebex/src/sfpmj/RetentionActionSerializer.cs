/*
 * Converts seven lzezj values into action names such as MoveToDeletedItems or PermanentlyDelete,
 * written into an XmlWriter or returned. The two switches must stay identical. None is a real
 * mapping for lzezj.zbden, so that value writes the word None rather than nothing. Only values
 * outside the seven throw ArgumentOutOfRangeException.
 */
using System.Xml;

namespace sfpmj
{
	internal class RetentionActionSerializer
	{
		/// <summary>
		/// Writes the action name with WriteValue, so the caller must have the target element or
		/// attribute open. For example, lzezj.myapm writes DeleteAndAllowRecovery. An invalid value
		/// throws before output.
		/// </summary>
		public static void Write(XmlWriter writer, lzezj value)
		{
			switch (value)
			{

				case lzezj.zbden:
				{
					writer.WriteValue("None");
					break;
				}

				case lzezj.qsosd:
				{
					writer.WriteValue("MoveToDeletedItems");
					break;
				}

				case lzezj.vapfc:
				{
					writer.WriteValue("MoveToFolder");
					break;
				}

				case lzezj.myapm:
				{
					writer.WriteValue("DeleteAndAllowRecovery");
					break;
				}

				case lzezj.onexx:
				{
					writer.WriteValue("PermanentlyDelete");
					break;
				}

				case lzezj.xokve:
				{
					writer.WriteValue("MarkAsPastRetentionLimit");
					break;
				}

				case lzezj.cijvv:
				{
					writer.WriteValue("MoveToArchive");
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		/// <summary>
		/// Returns the name Write would emit. For example, lzezj.cijvv gives MoveToArchive.
		/// </summary>
		public static string ToXmlString(lzezj value)
		{
			switch (value)
			{

				case lzezj.zbden:
				{
					return ("None");
				}

				case lzezj.qsosd:
				{
					return ("MoveToDeletedItems");
				}

				case lzezj.vapfc:
				{
					return ("MoveToFolder");
				}

				case lzezj.myapm:
				{
					return ("DeleteAndAllowRecovery");
				}

				case lzezj.onexx:
				{
					return ("PermanentlyDelete");
				}

				case lzezj.xokve:
				{
					return ("MarkAsPastRetentionLimit");
				}

				case lzezj.cijvv:
				{
					return ("MoveToArchive");
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
