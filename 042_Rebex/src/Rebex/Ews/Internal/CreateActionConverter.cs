/*
 * Maps the three CreateAction values, CreateNew, Update and UpdateOrCreate, to the text that Write
 * puts into an XmlWriter and GetName returns. Any value that matches no case raises an
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class CreateActionConverter {

    public static void Write(XmlWriter writer, CreateAction value) {
        switch(value) {
        case CreateAction.CreateNew:
            writer.WriteValue("CreateNew");
            return;
        case CreateAction.Update:
            writer.WriteValue("Update");
            return;
        case CreateAction.UpdateOrCreate:
            writer.WriteValue("UpdateOrCreate");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    /// <summary>
    /// Returns the text without touching a writer. Its cases and strings mirror Write, so a new
    /// member needs a case in both methods or one of them will throw for it.
    /// </summary>
    public static String GetName(CreateAction value) {
        switch(value) {
        case CreateAction.CreateNew:
            return "CreateNew";
        case CreateAction.Update:
            return "Update";
        case CreateAction.UpdateOrCreate:
            return "UpdateOrCreate";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
