/*
 * Accepts only the exact string "None", returning esngn.pdbvf, and throws
 * InvalidOperationException for every other input.
 */
using System;

namespace kdtpl
{
	internal class PredictedMessageActionTypeParser
	{
		public static esngn Parse(String value)
		{
			if ((value == "None"))
			{
				return esngn.pdbvf;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'PredictedMessageActionType\'.", (object) value));
		}
	}
}
