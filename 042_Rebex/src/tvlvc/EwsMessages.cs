namespace tvlvc
{
	/// <summary>
	/// Represents the InstanceIndex element.
	/// </summary>
	internal class InstanceIndex : nisbn
	{
		/// <summary>
		/// Gets InstanceIndex object with a given value.
		/// </summary>
		public static InstanceIndex GetInstance(string value, string newLine)
		{
			// Cache key is newLine, "/", then value: value "a" with newLine "b" gives "b/a". On a
			// miss a new instance is created and passed to oahkn.zwxaw.
			InstanceIndex n = oahkn.mawja<InstanceIndex>(newLine + "/" + value);
			if (n == null)
			{
				n = new InstanceIndex(value, newLine);
				oahkn.zwxaw(n);
			}
			return n;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InstanceIndex"/> class.
		/// </summary>
		public InstanceIndex(string value, string newLine)
			: base(value, newLine)
		{
		}

		public void WriteTo(global::System.Xml.XmlWriter writer, wyajc options)
		{
			if (hefii != null)
			{
				writer.WriteStartElement(vgqtm.lccim(woyob), hefii, woyob);
			}

			if (hefii != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Represents the WeekNumbers element.
	/// </summary>
	internal class WeekNumbers : nisbn
	{
		/// <summary>
		/// Gets WeekNumbers object with a given value.
		/// </summary>
		public static WeekNumbers GetInstance(string value, string newLine)
		{
			WeekNumbers n = oahkn.mawja<WeekNumbers>(newLine + "/" + value);
			if (n == null)
			{
				n = new WeekNumbers(value, newLine);
				oahkn.zwxaw(n);
			}
			return n;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WeekNumbers"/> class.
		/// </summary>
		public WeekNumbers(string value, string newLine)
			: base(value, newLine)
		{
		}

		public void WriteTo(global::System.Xml.XmlWriter writer, gikbc options)
		{
			if (hefii != null)
			{
				writer.WriteStartElement(vgqtm.lccim(woyob), hefii, woyob);
			}

			// StartDate is written even when hefii is null, and then lands directly inside the
			// caller's open element.
			qdbrt.cogjf(writer, options.bxvmi, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", prqen.vgnzk);

			// Must mirror the start-tag test; an unmatched end tag would close the caller's
			// element.
			if (hefii != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	
	}
