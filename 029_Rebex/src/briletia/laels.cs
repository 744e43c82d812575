/*
 * Fills the context with the settings' mfrzo chains, then hands the same context to the settings'
 * nbttx handler.
 */
using System;
using Rebex;

namespace briletia
{
	internal class laels : ujcdg
	{
		private readonly ivqfr settings;

		public laels(ivqfr parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException(fb.fq(38134));
			}
			settings = parameters;
		}

		public override void ovyem(yahtb context)
		{
			context.ijajw((ekhih<fewdl>)settings.mfrzo);
			settings.nbttx.ovyem(context);
		}
	}
}
