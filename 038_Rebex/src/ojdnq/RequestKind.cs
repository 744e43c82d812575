/*
 * Primary is 1 and Secondary is 2; zero, the default, is unnamed.
 */
namespace ojdnq;

internal enum RequestKind
{
	Primary = 1,
	Secondary
}
