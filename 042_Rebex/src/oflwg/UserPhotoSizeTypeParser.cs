/*
 * Maps nine photo-size strings to zyvvb members and throws InvalidOperationException for any other
 * input.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class UserPhotoSizeTypeParser {
        
        /// <summary>
        /// No explicit null check is made; null matches no label and takes the default branch, so
        /// it throws like an unknown size.
        /// </summary>
        public static zyvvb Parse(string value) {
            string text = value;
            switch (text) {
            // Each label uses an upper-case "HR" and a lower-case "x" between the two numbers;
            // "HR48X48" or "48x48" does not match.
            case "HR48x48":
                return zyvvb.vsmdo;
            case "HR64x64":
                return zyvvb.zgsqm;
            case "HR96x96":
                return zyvvb.ctupu;
            case "HR120x120":
                return zyvvb.lomsu;
            case "HR240x240":
                return zyvvb.mbjgn;
            case "HR360x360":
                return zyvvb.dqumi;
            case "HR432x432":
                return zyvvb.navtj;
            case "HR504x504":
                return zyvvb.bklef;
            case "HR648x648":
                return zyvvb.dbahj;
            // Sizes not in the list, such as "HR100x100", also end here.
            default:
                throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'UserPhotoSizeType\'.", value));
            }
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
