/*
 * Collects urfcj property identifiers in insertion order, duplicates included, and maps them to
 * property paths for a request.
 */
using System.Collections.Generic;

namespace alvodor
{
	internal class PropertySet
	{
		private List<urfcj> properties;

		public PropertySet(urfcj baseProperties, params urfcj[] additionalProperties)
		{
			properties = new List<urfcj>();
			Add(baseProperties, additionalProperties);
		}

		internal List<urfcj> Properties
		{
			// The live list is returned, not a copy, so changes made by a caller alter this set.
			get { return properties; }
		}

		public void Add(urfcj baseProperties, params urfcj[] additionalProperties)
		{
			properties.Add(baseProperties);

			if (additionalProperties != null)
			{
				properties.AddRange(additionalProperties);
			}
		}

		internal List<yqtjs> GetPropertyPaths(yrwxp bodyFormat)
		{
			List<yqtjs> result = new List<yqtjs>();

			bool isExchange2007;

			foreach (urfcj baseProperty in properties)
			{
				// Values at or above 0x2000000 are skipped and produce no path.
				if ((int)baseProperty < 0x2000000)
				{
					switch (baseProperty)
					{
						case urfcj.arwpk:
							result.Add(Rebex.Net.EwsFlag.hzxgx());
							break;

						case urfcj.dddkp:
							// When the integer value of bodyFormat is at most 8, the body path
							// comes from EwsMessageBody.sceyw(); above 8 it is treated like any
							// other property.
							isExchange2007 = (int)bodyFormat <= 8;
							if (isExchange2007) result.Add(Rebex.Net.EwsMessageBody.sceyw());
							else result.Add(new juuia() { knufp = (wrqzm)baseProperty });
							break;

						default:
							// The urfcj number is reused unchanged as a wrqzm, so the two enums
							// must share values for these properties.
							result.Add(new juuia() { knufp = (wrqzm)baseProperty });
							break;
					}
				}
			}

			return result;
		}
	}
}
