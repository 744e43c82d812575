/*
 * Builds an async prompt callback whose nullable bool allows yes, no or no answer; its properties
 * come back through out.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace avzmu
{
	internal interface IPromptFactory
	{
		Func<string, Task<bool?>> CreatePrompt(out IDictionary<string, object> properties);
	}
}
