/*
 * Holds one shared instance of each of five factory objects. Each is created once, when the class
 * is first used, and returned through read-only static properties, so every caller gets the same
 * object.
 */
namespace oflwg
{
	internal static class AlgorithmFactories
	{
		private static readonly hjvvu firstFactory = new myhil();
		private static readonly hjvvu secondFactory = new btibg();
		private static readonly hjvvu thirdFactory = new wejsq();
		private static readonly haszu keyFactory = new jrmzm();
		private static readonly hjvvu diffieHellmanFactory = new apfgn();

		public static hjvvu FirstFactory
		{
			get { return firstFactory; }
		}

		public static hjvvu SecondFactory
		{
			get { return secondFactory; }
		}

		public static hjvvu ThirdFactory
		{
			get { return thirdFactory; }
		}

		public static haszu KeyFactory
		{
			get { return keyFactory; }
		}

		public static hjvvu DiffieHellmanFactory
		{
			get { return diffieHellmanFactory; }
		}
	}
}
