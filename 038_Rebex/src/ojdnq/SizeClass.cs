/*
 * Small is 1, Medium 2 and Large 3; zero, the default, is unnamed.
 */
namespace ojdnq;

public enum SizeClass
{
	Small = 1,
	Medium,
	Large
}
