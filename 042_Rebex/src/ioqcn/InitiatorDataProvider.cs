/*
 * Request data holding a name, an address, an enabled flag and an mbdca initiator.
 */
namespace ioqcn
{
	internal class InitiatorDataProvider : pyhvi
	{
		public string Name;
		public mbdca Initiator;
		public bool IsEnabled;
		public string Address;
	}
}
