/*
 * Collects property identifiers and turns them into a list of property paths, skipping identifiers
 * at or above NonFieldPropertyStart and giving two identifiers special paths.
 */
using System.Collections.Generic;
using Rebex.Net;
using Rebex;

namespace gnyis
{
	/// <summary>
	/// Property set defines the set of properties returned with the item or folder.
	/// </summary>
	internal class PropertySet
	{
		private const int NonFieldPropertyStart = 0x2000000;

		private List<lsvdk> properties;

		public PropertySet(lsvdk property, params lsvdk[] otherProperties)
		{
			this.properties = new List<lsvdk>();
			this.Add(property, otherProperties);
		}
		internal List<lsvdk> Properties
		{
			get { return this.properties; }
		}

		public void Add(lsvdk property, params lsvdk[] otherProperties)
		{
			this.properties.Add(property);
			// A params array is empty rather than null when no extra values are passed, so null
			// arrives only when a caller passes null explicitly.
			if (otherProperties != null)
			{
				this.properties.AddRange(otherProperties);
			}
		}

		internal List<lyzur> ToPropertyPaths(ServerVersion serverVersion)
		{
			List<lyzur> paths = new List<lyzur>();

			foreach (lsvdk property in this.properties)
			{
				if ((int)property >= NonFieldPropertyStart)
				{
					continue;
				}
				if (property == lsvdk.ivzjw)
				{
					nhguo flagPath = EwsFlag.spuqr();
					paths.Add(flagPath);
				}
				else if (property == lsvdk.vwouy && serverVersion <= ServerVersion.Version8)
				{
					// Used only for servers at Version8 or lower; newer servers fall through to a
					// plain field path for this identifier.
					nhguo bodyPath = EwsMessageBody.uwgso();
					paths.Add(bodyPath);
				}
				else
				{
					rohmn fieldPath = new rohmn();
					fieldPath.rxvrw = (fulmu)property;
					paths.Add(fieldPath);
				}
			}

			return paths;
		}
	}
}
