/*
 * Struct of two integers, both 16 in static fshsi; gnzcp returns its input.
 */
namespace uvvnq
{
	internal struct lbaht
	{
		[ouswu]
		public int exhck;

		[ouswu]
		public int jqufn;

		[ouswu]
		public static lbaht fshsi = new lbaht
		{
			jqufn = 16,
			exhck = 16
		};

		public string gnzcp(string value)
		{
			return value;
		}
	}
}
