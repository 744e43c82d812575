using System;

namespace Rebex.Net;

/// <summary>Contains options for the <see cref="M:Rebex.Net.GraphClient.GetMessageInfoAsync(System.String,Rebex.Net.GraphMessageInfoOptions,System.Threading.CancellationToken)" /> method.</summary>
public class GraphMessageInfoOptions
{
	private GraphBodyContentType preferredBodyType;

	private GraphMessageFields fields;

	/// <summary>Gets or sets the preferred format of a message body.</summary>
	/// <value>
	///     The type of the preferred body.
	///     The default is <see cref="F:Rebex.Net.GraphBodyContentType.Text" /> .</value>
	/// <exception cref="T:System.ArgumentOutOfRangeException">The preferred body type has unrecognized value.</exception>
	public GraphBodyContentType PreferredBodyType
	{
		get
		{
			return preferredBodyType;
		}
		set
		{
			// Any enum value outside the recognized set is rejected. This includes values cast
			// from integers, for example (GraphBodyContentType)99. Because the exception is thrown
			// before the assignment, the stored preference is left unchanged.
			if (!Enum.IsDefined(value))
			{
				throw new ArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
			}
			preferredBodyType = value;
		}
	}

	/// <summary>Gets or sets the fields to include in the Microsoft Graph representation.</summary>
	/// <value>
	///     The fields.
	///     The default is <see cref="F:Rebex.Net.GraphMessageFields.Default" /> .</value>
	public GraphMessageFields Fields
	{
		get
		{
			return fields;
		}
		set
		{
			fields = value;
		}
	}

	/// <summary>Initializes a new instance of the <see cref="T:Rebex.Net.GraphMessageInfoOptions" /> class.</summary>
	/// <param name="fields">The fields to include in the Microsoft Graph representation.</param>
	public GraphMessageInfoOptions(GraphMessageFields fields = GraphMessageFields.Default)
	{
		// This goes through the Fields property, which accepts any value without validation,
		// including flag combinations. The constructor does not assign PreferredBodyType, so that
		// property is never run through its setter here.
		Fields = fields;
	}
}
