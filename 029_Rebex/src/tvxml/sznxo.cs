/*
 * Static flag zlyru, true by default; xryuu reads it when SHELL is unset.
 */
namespace tvxml
{
	internal class sznxo
	{
public sznxo() { }
		 public static bool zlyru = true;
	}
}
