/*
 * Turns the body of a Graph error response into a GraphError with a code and a message.
 */
using qnjee.csrte.gwpve;

namespace olruh {

    internal static class GraphErrorResponse {
        public static GraphError Parse(string json) {
            var root = (vkvrm)gskdn.qiaeo(json);
            var error = root["error"];
            // When the root has no error member, the body does not describe an error and the
            // method returns null.
            if (error == null) {
                return null;
            }

            var result = new GraphError();
            // When error has the kind that carries code and message members, those two members are
            // read. For any other kind, the raw text of the error value is cut from the body
            // between its start and end positions and used as the message.
            if (error.cvsic == eyaed.fsuro) {
                result.Code = (string)error["code"];
                result.Message = (string)error["message"];
            }
            else {
                result.Message = json.SubstringLong(error.pokgy, error.tnisb - error.pokgy);
            }
            return result;
        }
    }

    internal class GraphError {
        private string code;
        private string message;
        private object details;

        public string Code {
            get { return code; }
            set { code = value; }
        }

        public string Message {
            get { return message; }
            set { message = value; }
        }

        public object Details {
            get { return details; }
            set { details = value; }
        }
    }

}
