/*
 * Two-way choice in which First is 0 and so the default value.
 */
namespace ojdnq;

public enum BinaryChoice
{
	First = 0,
	Second
}
