/*
 * Generic delegate taking one argument constrained to AsyncCompletedEventArgs or a subtype.
 */
namespace Rebex.Threading
{
	using System.ComponentModel;

	internal delegate void YSI<Q>(Q arg) where Q : AsyncCompletedEventArgs;
}
