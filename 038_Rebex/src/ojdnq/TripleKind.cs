/*
 * Three kinds numbered 1 to 3; zero, the default, is unnamed.
 */
namespace ojdnq;

internal enum TripleKind
{
	First = 1,
	Second,
	Third
}
