/*
 * A class whose only member is a constructor passing all four arguments unchanged to its base,
 * laqsq.
 */
using System.Collections;
using System.Collections.Generic;

namespace lowlf
{

	internal class emjpz : laqsq, atlqm, ghucy, IEnumerable<ghucy>, IEnumerable
	{
		/// <summary>
		/// The settings argument may be left out, in which case null is passed to the base as is.
		/// </summary>
		public emjpz(atlqm parent, kwlpp owner, ghucy inner, grzrm settings = null)
			: base(parent, owner, inner, settings)
		{
		}

	}
}
