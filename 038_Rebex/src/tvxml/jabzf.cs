/*
 * Generic delegate mapping one T0 argument to a T1 result.
 */
namespace tvxml
{
	internal delegate T1 jabzf<T0, T1>(T0 ta1);
}
