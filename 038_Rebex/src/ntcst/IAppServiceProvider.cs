namespace ntcst;

/// <summary>
/// Defines the interface for Application Service Provider object.
/// </summary>
public interface IAppServiceProvider
{
    /// <summary>
    /// Gets configuration loader from the service provider.
    /// </summary>
    zisac ConfigurationLoader{get; }

}
