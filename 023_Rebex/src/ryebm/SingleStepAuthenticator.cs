/*
 * Abstract fhpgh subtype that leaves subclasses to build one lkzdo step.
 */
using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace ryebm
{
	abstract class SingleStepAuthenticator : fhpgh
	{
		public abstract lkzdo CreateStep();

		/// <summary>
		/// Adds no state; both arguments pass unchanged to fhpgh.
		/// </summary>
		public SingleStepAuthenticator(eseky context, wxvqc parameters)
			: base(context, parameters)
		{
		}
	}
}
