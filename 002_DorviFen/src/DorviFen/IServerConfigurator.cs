/*
 * Declares a configurator that applies a config section, or a resource to a target.
 */
namespace DorviFen;

public interface IServerConfigurator
{
    void Apply(ConfigSection section);
    void ApplyWith(ConfigTarget target, ConfigResource resource);
}
