/*
 * Permission flags; only ViewPrivateItems has a Specified flag, while the other bools stand alone.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class EffectiveRightsType
	{
		public bool CreateAssociated;

		public bool CreateContents;

		public bool CreateHierarchy;

		public bool Delete;

		public bool Modify;

		public bool Read;

		public bool ViewPrivateItems;

		public bool ViewPrivateItemsSpecified;
	}
}
