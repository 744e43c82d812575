/*
 * Holds the fixed data for one numbered entry: its context, item list, hash algorithm and an
 * optional resumed ticket, all checked once in the constructor. Every setter is private, so
 * nothing changes after construction. The string ajymu is built once from the number, and
 * equality, hashing and ToString all rest on that string alone. Two instances with matching ajymu
 * therefore compare equal whatever else they hold.
 */
namespace przdo
{
	using System;
	
	internal class brbas : IEquatable<brbas>
	{
		public const string okraw = "##{0}-{1}##";
		
		private int? optionalValue;
		
		private string id;
		
		private long number;
		
		private mwcgz context;
		
		private vtjyj<uqlly> items;
		
		private Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;
		
		private krgyz<lzaya> resumedTicket;
		
		public brbas(long number, int? optionalValue, nbvjl mode, mwcgz context, vtjyj<uqlly> items, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, krgyz<lzaya> resumedTicket)
		{
			if (context == null)
			{
				throw new ArgumentNullException(gp.he(88254));
			}
			
			// Every item must report xtgar, and the first one that fails throws. An empty list
			// passes this loop.
			using (var enumerator = items.pljqq())
			{
				while (enumerator.MoveNext())
				{
					uqlly item = enumerator.Current;
					if (!item.xtgar)
					{
						throw new ArgumentException(gp.he(88206));
					}
				}
			}
			
			// A mode left at its default value is rejected. For mode nbvjl.mwctj the context must
			// also not have fxjhc.ufeas set.
			if (mode == default(nbvjl))
			{
				throw new ArgumentException(gp.he(62712));
			}
			
			if (mode == nbvjl.mwctj)
			{
				if (context.fxjhc.ufeas)
				{
					throw new ArgumentException(gp.he(88254));
				}
			}
			
			this.pbesc = number;
			this.eevxx = optionalValue;
			// ajymu is computed here from two fixed strings and the number and never recomputed,
			// so Equals, GetHashCode and ToString all see the same value.
			this.ajymu = roihn.ozcij(gp.he(88209), gp.he(49890), this.pbesc);
			this.ddmxf = context;
			this.qvfbp = items;
			this.ugjxm = hashAlgorithm;
			this.gvbda = resumedTicket;
		}
		
		public int? eevxx
		{
			get
			{
				return this.optionalValue;
			}
			
			private set
			{
				this.optionalValue = value;
			}
		}
		
		public string ajymu
		{
			get
			{
				return this.id;
			}
			
			private set
			{
				this.id = value;
			}
		}
		
		public long pbesc
		{
			get
			{
				return this.number;
			}
			
			private set
			{
				this.number = value;
			}
		}
		
		public mwcgz ddmxf
		{
			get
			{
				return this.context;
			}
			
			private set
			{
				this.context = value;
			}
		}
		
		public vtjyj<uqlly> qvfbp
		{
			get
			{
				return this.items;
			}
			
			private set
			{
				this.items = value;
			}
		}
		
		public Rebex.Security.Cryptography.HashingAlgorithmId ugjxm
		{
			get
			{
				return this.hashAlgorithm;
			}
			
			private set
			{
				this.hashAlgorithm = value;
			}
		}
		
		public krgyz<lzaya> gvbda
		{
			get
			{
				return this.resumedTicket;
			}
			
			private set
			{
				this.resumedTicket = value;
			}
		}
		
		public bool Equals(brbas other)
		{
			if (other == null)
			{
				return false;
			}
			
			if (object.ReferenceEquals(this, other))
			{
				return true;
			}
			
			return string.Equals(this.ajymu, other.ajymu);
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			
			// Requires an exact runtime type match, so through this overload an instance of a
			// subclass never equals a base instance.
			if (obj.GetType() != this.GetType())
			{
				return false;
			}
			
			return this.Equals((brbas)obj);
		}
		
		public override int GetHashCode()
		{
			return this.ajymu.GetHashCode();
		}
		
		public override string ToString()
		{
			return roihn.ihwnc(gp.he(88293), this.ajymu);
		}
	}
}
