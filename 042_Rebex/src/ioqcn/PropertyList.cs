/*
 * Collects carmv property codes in insertion order and turns them into dazdd paths for a given
 * epybd version. The constructor requires at least one property, and duplicates are kept, so they
 * yield repeated paths.
 */
namespace ioqcn
{
	using System.Collections.Generic;

	/// <summary>
	/// Represents an list of properties that shall be returned.
	/// </summary>
	internal class PropertyList
	{
		private List<carmv> properties;

		public PropertyList(carmv property, params carmv[] additionalProperties)
		{
			properties = new List<carmv>();
			Add(property, additionalProperties);
		}

		internal List<carmv> Properties => properties;

		public void Add(carmv property, params carmv[] additionalProperties)
		{
			properties.Add(property);
			// An explicit null params array adds only the first property instead of failing.
			if (additionalProperties != null)
				properties.AddRange(additionalProperties);
		}

		internal List<dazdd> CreatePaths(epybd version)
		{
			List<dazdd> paths = new List<dazdd>();

			foreach (carmv property in properties)
			{
				// Codes at or above carmv.tbwgu are skipped and produce no path.
				if (property < carmv.tbwgu)
				{
					if (property == carmv.kxccq)
					{
						paths.Add(Rebex.Net.EwsFlag.hnjpx());
					}
					else if (property == carmv.caxtd)
					{
						// Versions up to Exchange2013_SP1 get the EwsMessageBody path in place of
						// a plain field path.
						if (version <= epybd.Exchange2013_SP1)
							paths.Add(Rebex.Net.EwsMessageBody.qijxs());	//MIME body for lower versions
						else
							paths.Add(new fakai { rngkf = (udkaf)property });
					}
					else
					{
						paths.Add(new fakai { rngkf = (udkaf)property });
					}
				}
			}

			return paths;
		}
	}
}
