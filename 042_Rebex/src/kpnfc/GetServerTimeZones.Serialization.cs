/*
 * Reads a server time-zone reply. The outer serializer fills an xfrtd, sending the
 * TimeZoneDefinitions element to TimeZoneDefinitionsSerializer and all other elements to the
 * common xducc response reader. That inner serializer loops over TimeZoneDefinition children,
 * parses each with qzeom and appends the results to the acqha target's array.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class GetServerTimeZonesResponseSerializer :nsmec<xfrtd>
	 {
		private xducc responseSerializer;
		private TimeZoneDefinitionsSerializer definitionsSerializer;


		public static GetServerTimeZonesResponseSerializer GetSerializer(string elementName)
		{
			GetServerTimeZonesResponseSerializer instance = uncxx.nswpx<GetServerTimeZonesResponseSerializer>(elementName);
			if (instance == null)
			{
				instance = new GetServerTimeZonesResponseSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public GetServerTimeZonesResponseSerializer(string elementName) : base(elementName)
		{
			// The common response reader is fetched once with a null name and reused for every
			// element this class does not handle itself.
			responseSerializer = xducc.otfok(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, xfrtd target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "TimeZoneDefinitions")
					{
						definitionsSerializer = TimeZoneDefinitionsSerializer.GetSerializer("TimeZoneDefinitions");
						target.ndufw = definitionsSerializer.ylvsb(reader.ReadSubtree());
						rntqx(reader, "TimeZoneDefinitions");
					}
					else
					{
						this.responseSerializer.gnaiz(reader, target);
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}


	internal class TimeZoneDefinitionsSerializer :nsmec<acqha>
	 {
		private qzeom definitionSerializer;


		public static TimeZoneDefinitionsSerializer GetSerializer(string elementName)
		{
			TimeZoneDefinitionsSerializer instance = uncxx.nswpx<TimeZoneDefinitionsSerializer>(elementName);
			if (instance == null)
			{
				instance = new TimeZoneDefinitionsSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public TimeZoneDefinitionsSerializer(string elementName) : base(elementName)
		{
		}

		public override void gnaiz(System.Xml.XmlReader reader, acqha target)
		{
			if (kktvj(reader)) iirtp(reader);
			// The list starts from any definitions already on the target, so a second read appends
			// instead of replacing. For example, two existing entries plus three parsed elements
			// leave zmiaf with five, with the old two first.
			System.Collections.Generic.List<glgov> definitions;
			if (target.zmiaf == null)
				definitions = new System.Collections.Generic.List<glgov>();
			else
				definitions = new System.Collections.Generic.List<glgov>(target.zmiaf);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "TimeZoneDefinition")
					{
						definitionSerializer = qzeom.nnztq("TimeZoneDefinition");
						definitions.Add(definitionSerializer.ylvsb(reader.ReadSubtree()));
						rntqx(reader, "TimeZoneDefinition");
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
			// The array is written only after the loop ends, so the target keeps its previous
			// zmiaf until every child has been read.
			target.zmiaf = definitions.ToArray();
		}
	}

}
