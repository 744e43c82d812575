/*
 * Generic delegate taking an ArraySegment of T0 and returning an int.
 */
namespace tvxml
{
	using System;
	
	internal delegate int dpwkh<T0>(ArraySegment<T0> segment);
}
