/*
 * Maps the nine UserPhotoSize values to XML tokens made of HR followed by two equal dimensions
 * such as 48x48, either writing the token into an XmlWriter or returning it as a string. Both
 * methods hold the same nine cases in ascending size order and must be updated together.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class UserPhotoSizeSerializer {
        public static void Write(XmlWriter writer, UserPhotoSize value) {
            // Tokens are literal strings; HR120x120, for example, is written exactly as spelled
            // here and does not depend on the enum member name.
            switch (value) {
                // Each case writes its one token and returns at once, adding text to the element
                // or attribute the caller has open.
                case UserPhotoSize.HR48x48:
                    writer.WriteValue("HR48x48");
                    return;
                case UserPhotoSize.HR64x64:
                    writer.WriteValue("HR64x64");
                    return;
                case UserPhotoSize.HR96x96:
                    writer.WriteValue("HR96x96");
                    return;
                case UserPhotoSize.HR120x120:
                    writer.WriteValue("HR120x120");
                    return;
                case UserPhotoSize.HR240x240:
                    writer.WriteValue("HR240x240");
                    return;
                case UserPhotoSize.HR360x360:
                    writer.WriteValue("HR360x360");
                    return;
                case UserPhotoSize.HR432x432:
                    writer.WriteValue("HR432x432");
                    return;
                case UserPhotoSize.HR504x504:
                    writer.WriteValue("HR504x504");
                    return;
                case UserPhotoSize.HR648x648:
                    writer.WriteValue("HR648x648");
                    return;
                // A size not in the nine cases, such as a cast integer, throws before the writer
                // is used.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((UserPhotoSize) (value))));;
            }
        }

        /// <summary>
        /// Returns the same token as Write, for example HR648x648 for the largest listed size.
        /// </summary>
        public static string ToXmlString(UserPhotoSize value) {
            switch (value) {
                case UserPhotoSize.HR48x48:
                    return "HR48x48";
                case UserPhotoSize.HR64x64:
                    return "HR64x64";
                case UserPhotoSize.HR96x96:
                    return "HR96x96";
                case UserPhotoSize.HR120x120:
                    return "HR120x120";
                case UserPhotoSize.HR240x240:
                    return "HR240x240";
                case UserPhotoSize.HR360x360:
                    return "HR360x360";
                case UserPhotoSize.HR432x432:
                    return "HR432x432";
                case UserPhotoSize.HR504x504:
                    return "HR504x504";
                case UserPhotoSize.HR648x648:
                    return "HR648x648";
                // Unmatched values throw with the rejected value in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((UserPhotoSize) (value))));;
            }
        }
    }
}
