/*
 * Struct pairing a name with a bool; its default is a null name and false.
 */
namespace ojdnq;
internal struct NamedSwitch
{
	public string Name;
	public bool IsEnabled;
}
