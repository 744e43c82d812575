using System.Xml;

namespace velvirex
{
	/// <summary>
	/// Represents a cached element that is written with a format attribute.
	/// </summary>
	internal class FormatElement : cclcz
	{
		/// <summary>
		/// Returns the cached instance for the given name and namespace, creating and caching it when missing.
		/// </summary>
		public static FormatElement GetOrCreate(string text, string format)
		{
			// The key joins both arguments with a slash, so equal text under a different second
			// argument gets its own cached instance.
			FormatElement element = ncgah.nctwu<FormatElement>(format + "/" + text);
			if (element == null)
			{
				element = new FormatElement(text, format);
				ncgah.jenws(element);
			}
			return element;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FormatElement"/> class.
		/// </summary>
		public FormatElement(string value, string format)
			: base(value, format)
		{
		}

		/// <summary>
		/// Writes the element together with its format attribute.
		/// </summary>
		public void Write(XmlWriter writer, uswcq service)
		{
			// see if we have an element name
			if (this.fpjjt != null)
			{
				// write the proper start element
				writer.WriteStartElement(tfhpc.oifzs(this.efpyb), this.fpjjt, this.efpyb);
			}

			// The value is read from the service on each call, so one cached instance serves
			// requests with different settings.
			kjfgr.xjrmi(writer, (System.Enum)service.alcic, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", lqixg.noaii);

			// Append closing tag only if a start element was written
			if (this.fpjjt != null)
			{
				// Skipping this without a start element keeps the writer's start and end calls
				// balanced.
				writer.WriteEndElement();
			}
		}
	}
}
