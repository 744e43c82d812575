/*
 * Search request fields: persona shape, roemc page view, restriction, folders, sort order, parent
 * ids, query and scope.
 */
namespace ioqcn
{
	internal class FindPeopleType : pyhvi
	{
		public wmloc PersonaShape;

		public roemc PageView;

		public xtgwc Restriction;

		public xdjpd FolderIds;

		public tzhwz[] SortOrder;

		public ielem[] ParentIds;

		public kbjpx QueryString;

		public qziqt SearchScope;
	}
}
