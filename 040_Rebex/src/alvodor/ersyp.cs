/*
 * Extracts the error object of a Graph error response into a kqtkv, or returns null when the
 * response has no error property.
 */
namespace alvodor
{
    /// <summary>
    /// Helper methods to decode error responses from GraphClient calls.
    /// </summary>
    internal static class ersyp
    {
        public static kqtkv blvtm(string response)
        {
            byflf json = byflf.jmcvy(response);
            aiojf error = ((aiojf)json)["error"];
            if (error == null)
                return null;

            kqtkv err = new kqtkv();

            // When the error node is not of kind fdaqo.uvuvl, the message is the raw response text
            // between its lawxc and zlojg offsets.
            if (error.raams == fdaqo.uvuvl)
            {
                err.yimky = (string)error["code"];
                err.wgpfs = (string)error["message"];

                err.zzttz = error["innererror"] as byflf;
                err.pxphy = error["details"] as pbmas;
            }
            else
            {
                err.wgpfs = response.trwov(error.lawxc, error.zlojg - error.lawxc);
            }

            return err;
        }
    }
}
