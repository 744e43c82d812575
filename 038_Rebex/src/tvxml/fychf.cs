/*
 * Internal enum of three members, 0 to 2.
 */
namespace tvxml
{
	internal enum fychf
	{
		evgnq, 
		jglsk, 
		goiaa, 
	}
}
