/*
 * Holds two krgyz<oclel> values that are set once in the constructor. The setters are private, so
 * an instance cannot be changed from outside. Empty is therefore one shared instance with both
 * values set to krgyz<oclel>.snfsr.
 */
using System.Net.Sockets;
using mpufw;
using przdo;

namespace przdo
{
	internal class OptionalPair
	{
		public OptionalPair(krgyz<oclel> second, krgyz<oclel> third)
		{
			this.Second = second;
			this.Third = third;
		}

		public krgyz<oclel> Second
		{
			get
			{
				return this.second;
			}
			private set
			{
				this.second = value;
			}
		}

		public krgyz<oclel> Third
		{
			get
			{
				return this.third;
			}
			private set
			{
				this.third = value;
			}
		}

		public static OptionalPair Empty
		{
			get
			{
				return OptionalPair.empty;
			}
		}

		private krgyz<oclel> second;

		private krgyz<oclel> third;

		private static readonly OptionalPair empty = new OptionalPair(krgyz<oclel>.snfsr, krgyz<oclel>.snfsr);
	}
}
