/*
 * Maps Graph folder JSON into folder records. GraphFoldersResponse reads each element of a list
 * response's value array, and GraphFolderResponse converts one folder object or its JSON text.
 */
using qnjee.csrte.gwpve;

namespace olruh {
    internal static class GraphFoldersResponse {
        public static xngki Parse(string json) {
            gskdn root;
            try {
                root = gskdn.qiaeo(json);
            }
            catch (wyxrc ex) {
                throw Rebex.Net.GraphException.fbrtp("Invalid Graph API response.", ex, json);
            }

            var list = new xngki();
            foreach (vkvrm item in ((vkvrm)root)["value"]) {
                list.mjblk.Add(GraphFolderResponse.FromJson(item));
            }
            return list;
        }
    }

    internal static class GraphFolderResponse {
        public static fbwie Parse(string json) {
            return FromJson(vkvrm.vavfx(json));
        }

        public static fbwie FromJson(vkvrm item) {
            // The counts, sizeInBytes and isHidden are unwrapped with .Value. A folder object that
            // lacks any of them therefore throws instead of defaulting to zero or false.
            return new fbwie {
                xgjtl = (string)item["id"],
                rchot = (string)item["parentId"],
                txsjs = (string)item["displayName"],
                iinbb = ((int?)item["childFolderCount"]).Value,
                hmpdf = ((long?)item["unreadItemCount"]).Value,
                cgxdq = ((long?)item["totalItemCount"]).Value,
                idjkf = ((long?)item["sizeInBytes"]).Value,
                bncks = ((bool?)item["isHidden"]).Value,
            };
        }
    }

}
