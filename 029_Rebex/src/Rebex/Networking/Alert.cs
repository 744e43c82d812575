using System;
using AlertDescription = Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using StringHelper = global::Rebex.StringUtil;

#nullable disable
namespace Rebex.Networking
{
  /// <summary>Representation of <see cref="T:Rebex.Networking.Alert" />.</summary>
  internal class Alert : IEquatable<Alert>
  {
    /// <summary>Length in octets.</summary>
    public const int Length = 2;
    /// <summary>Format of the <see cref="M:Rebex.Networking.Alert.ToString" /> method.</summary>
    private const string ToStringFormat = "Alert:{0} (Level:{1}, Source:{2}).";

    /// <summary>
    ///   Initializes a new instance of the <see cref="T:Rebex.Networking.Alert" /> class.
    /// </summary>
    /// <param name="alertLevel"> Level of the alert. </param>
    public Alert(AlertLevel alertLevel, AlertDescription alertDescription)
      : this(alertLevel, alertDescription, AlertSource.Local)
    {
    }

    /// <summary>
    ///   Initializes a new instance of the <see cref="T:Rebex.Networking.Alert" /> class.
    /// </summary>
    /// <param name="alertLevel"> Level of the alert. </param>
    public Alert(AlertLevel alertLevel, AlertDescription alertDescription, AlertSource alertSource)
    {
      // Level and description are validated first, so an invalid alert is never constructed.
      AlertDefinitions.ValidateLevel(alertLevel);
      AlertDefinitions.ValidateDescription(alertDescription);
      // None is rejected because every alert must be either local or received.
      if (alertSource == AlertSource.None)
        throw new ArgumentException(Resources.ErrArgumentOutOfRange);
      this.AlertLevel = alertLevel;
      this.AlertDescription = alertDescription;
      this.AlertSource = alertSource;
    }

    /// <summary>The <see cref="P:Rebex.Networking.Alert.AlertLevel" /> get set.</summary>
    public AlertLevel AlertLevel { get; private set; }

    /// <summary>
    ///   The <see cref="P:Rebex.Networking.Alert.AlertDescription" /> get set.
    /// </summary>
    public AlertDescription AlertDescription { get; private set; }

    /// <summary>The <see cref="P:Rebex.Networking.Alert.AlertSource" /> get set.</summary>
    public AlertSource AlertSource { get; private set; }

    /// <summary>
    ///   Returns a value indicating whether this instance is local.
    /// </summary>
    public bool IsLocal()
    {
      return this.AlertSource == AlertSource.Local;
    }

    /// <summary>
    ///   Returns a value indicating whether this instance is received.
    ///   Received alert is one read.
    /// </summary>
    public bool IsReceived()
    {
      return this.AlertSource == AlertSource.Received;
    }

    /// <summary>
    /// Alerts are equal only when level, description and source all match. The same alert with a
    /// different source is a different value.
    /// </summary>
    public bool Equals(Alert other)
    {
      if (other == null)
        return false;
      if ((object) this == (object) other)
        return true;
      return this.AlertLevel == other.AlertLevel && this.AlertDescription == other.AlertDescription && this.AlertSource == other.AlertSource;
    }

    /// <summary>
    ///   Determines whether the specified object is equal to this instance.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // This compares by reference, because both operands are typed as object.
      if (this == obj)
        return true;
      // The exact runtime type must match, so a derived instance is never equal to a base
      // instance.
      return obj.GetType() == this.GetType() && this.Equals((Alert) obj);
    }

    /// <summary>
    ///   Serves as a hash function for a particular type.
    /// </summary>
    public override int GetHashCode()
    {
      // The level is multiplied by 397 before XOR so that swapping level and description values
      // changes the hash. For example, 2*397^40^1 differs from 40*397^2^1.
      return (int) this.AlertLevel * 397 ^ (int) this.AlertDescription ^ (int) this.AlertSource;
    }

    /// <summary>Name of the alert</summary>
    public string GetAlertName()
    {
      return AlertDefinitions.DescriptionName(this.AlertDescription);
    }

    /// <summary>Retrieves <see cref="T:System.String" />.</summary>
    public override string ToString()
    {
      return StringHelper.Format("Alert:{0} (Level:{1}, Source:{2}).", (object) AlertDefinitions.DescriptionName(this.AlertDescription), (object) AlertDefinitions.LevelName(this.AlertLevel), (object) AlertDefinitions.SourceName(this.AlertSource));
    }

    /// <summary>Name of the alert.</summary>
    public string ToShortString()
    {
      // This currently produces the same text as ToString.
      return StringHelper.Format("Alert:{0} (Level:{1}, Source:{2}).", (object) AlertDefinitions.DescriptionName(this.AlertDescription), (object) AlertDefinitions.LevelName(this.AlertLevel), (object) AlertDefinitions.SourceName(this.AlertSource));
    }
  }
}
