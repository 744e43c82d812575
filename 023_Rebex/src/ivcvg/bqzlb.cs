/*
 * Lets subclasses answer yjjyj by supplying a value through the abstract bwnib property.
 */
using ivgsf;
using ymbja;
using ocjwq;

namespace ivcvg {

	internal abstract class bqzlb : gdqmw {

		public abstract qkxgy bwnib { get; }

		/// <summary>
		/// Forwards both arguments unchanged to the base constructor.
		/// </summary>
		public bqzlb(kodzn source, bbfcd
             options)
             : base(source, options) {
        }

		public override qkxgy yjjyj() {
            return bwnib;
        }
      }
	}
