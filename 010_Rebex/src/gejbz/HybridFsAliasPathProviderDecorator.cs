using gejbz.mcxxi;
using pkmch.rylrw;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Principal;

namespace gejbz
{
	internal class HybridFsAliasPathProviderDecorator : vccln
	{
		#region Constants

		const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		#endregion

		#region Initialization

		public HybridFsAliasPathProviderDecorator(auimq inner, esuep context)
			: base(inner, context)
		{
		}

		#endregion

		public override string czznu
		{
			get
			{
				// gityz runs before every read, so mgvtq is never returned without that call
				// first.
				gityz();
				return ruryg.eexay.mgvtq;
			}
		}

		#region vccln

		protected override kaewo uotjf(kaewo p0, xsqdo p1)
		{
			// Hands over this decorator, not the inner provider.
			return hgwnh.rxcms(p0, p1, this);
		}

		#endregion

		#region Object

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current object.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current object.
		/// </returns>
		public override string ToString()
		{
			// Same name whatever provider is wrapped.
			return DecoratorName;
		}

		#endregion
	}
}
