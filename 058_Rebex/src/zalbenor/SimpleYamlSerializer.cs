/*
 * Base for YAML converters in which a subclass maps one object to and from a YamlMappingNode.
 * Deserialize loads only the first document and returns a new T when the input is blank, has no
 * documents or has a root that is not a mapping. Serialize saves the node as a single document and
 * strips the trailing "...\n" document end marker.
 */
using System.IO;
using YamlDotNet.RepresentationModel;

namespace zalbenor;


public abstract class SimpleYamlSerializer<T> where T : new()
{
    protected abstract T FromYaml(YamlMappingNode node);

    protected abstract YamlMappingNode ToYaml(T value);

    public virtual T Deserialize(string yaml)
    {
        YamlMappingNode root = ParseMapping(yaml);
        // ParseMapping returns null for blank input, an empty stream or a root that is not a
        // mapping, and all three give a default instance.
        return root is null ? new T() : FromYaml(root);
    }

    public virtual string Serialize(T value) => WriteYaml(ToYaml(value));

    protected static YamlMappingNode ParseMapping(string yaml)
    {
        if (string.IsNullOrWhiteSpace(yaml))
            return null;
        using (StringReader reader = new StringReader(yaml))
        {
            YamlStream stream = new YamlStream();
            stream.Load(reader);
            if (stream.Documents.Count == 0)
                return null;
            return stream.Documents[0].RootNode as YamlMappingNode;
        }
    }

    protected static string WriteYaml(YamlNode node)
    {
        YamlStream stream = new YamlStream(new YamlDocument[] { new YamlDocument(node) });
        using (StringWriter writer = new StringWriter())
        {
            stream.Save(writer, false);
            string text = writer.ToString();
            string result;
            // The marker is "..." plus a newline, which is 4 characters, so exactly those are cut
            // from the end.
            if (!text.EndsWith("...\n"))
                result = text;
            else
            {
                result = text.Substring(0, text.Length - 4);
            }
            return result;
        }
    }
}
