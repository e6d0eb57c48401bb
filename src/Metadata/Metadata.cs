using System;
using System.Threading.Tasks;

namespace Metadata {
    /// <summary>
    /// Accepts one string argument but stores nothing, so the value passed in the attribute usage
    /// is never readable through reflection.
    /// </summary>
    class AssemblyInfoAttribute : Attribute{
        public AssemblyInfoAttribute(String str){

        }
    }
}

namespace Binance_BOT{
    public partial class Binance{
        public static async Task<String> DeleteListenKey(String payload){
            var body = "";
            var url = Metadata.Holder029.Sign(apiPath, Metadata.StringTable.Lookup(3810), payload);
            // The request body is always empty; everything the server needs travels in the signed
            // url built from the payload.
            var data = await SendSignedRequestWithExtra(body, url, Metadata.StringTable.Lookup(2720));
            return data;
        }
    }
}
