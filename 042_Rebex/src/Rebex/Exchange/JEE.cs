/*
 * Maps "Default" or "Compact" to PreviewItemBaseShapeType. There is no fallback to Default, so an
 * unrecognised or null string throws rather than yielding a shape.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class JEE
	{
		public JEE()
		{
		}
		
		public static PreviewItemBaseShapeType D(string value)
		{
			switch (value) 
			{
				case "Default" :
					return PreviewItemBaseShapeType.Default;
				case "Compact" :
					return PreviewItemBaseShapeType.Compact;
			}
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'PreviewItemBaseShapeType'.", value));
        }
	}
}
