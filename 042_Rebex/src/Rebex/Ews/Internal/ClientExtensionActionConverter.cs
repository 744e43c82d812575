/*
 * Gives each of the three ClientExtensionAction values, Install, Uninstall and Configure, a fixed
 * text form. Write emits it into an XmlWriter and GetName returns it as a string.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class ClientExtensionActionConverter {

    /// <summary>
    /// The caller must already have started the element or attribute that receives the text,
    /// because WriteValue only writes content at the writer's current position.
    /// </summary>
    public static void Write(XmlWriter writer, ClientExtensionAction value) {
        switch(value) {
        case ClientExtensionAction.Install:
            writer.WriteValue("Install");
            return;
        case ClientExtensionAction.Uninstall:
            writer.WriteValue("Uninstall");
            return;
        case ClientExtensionAction.Configure:
            writer.WriteValue("Configure");
            return;
        }
        // Values with no case, such as an out-of-range integer cast to the enum, fail here instead
        // of producing empty or numeric output.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(ClientExtensionAction value) {
        switch(value) {
        case ClientExtensionAction.Install:
            return "Install";
        case ClientExtensionAction.Uninstall:
            return "Uninstall";
        case ClientExtensionAction.Configure:
            return "Configure";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
