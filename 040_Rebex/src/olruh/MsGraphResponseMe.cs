/*
 * Copies the id, userPrincipalName, mail and displayName members of a JSON user object into a
 * GraphUserInfo.
 */
using qnjee.csrte.gwpve;

namespace olruh {

    internal static class GraphMeResponse {
        public static GraphUserInfo Parse(string json) {
            var root = (vkvrm)gskdn.qiaeo(json);
            var user = new GraphUserInfo {
                Id = (string)root["id"],
                UserPrincipalName = (string)root["userPrincipalName"],
                Mail = (string)root["mail"],
                DisplayName = (string)root["displayName"]
            };
            return user;
        }
    }

    /// <summary>
    /// A plain data holder filled by GraphMeResponse.Parse. It does no validation of its own.
    /// </summary>
    internal class GraphUserInfo {
        private string id;
        private string userPrincipalName;
        private string mail;
        private string displayName;

        public string Id {
            get { return id; }
            set { id = value; }
        }

        public string UserPrincipalName {
            get { return userPrincipalName; }
            set { userPrincipalName = value; }
        }

        public string Mail {
            get { return mail; }
            set { mail = value; }
        }

        public string DisplayName {
            get { return displayName; }
            set { displayName = value; }
        }
    }

}
