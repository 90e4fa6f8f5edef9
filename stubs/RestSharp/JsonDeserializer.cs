// Stand-in: RestSharp.Deserializers.JsonDeserializer, which RestSharp 106 (the served version of the
// pre-107 API that 002 uses) no longer holds. Only the member 002 calls, handing on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace RestSharp.Deserializers
{
    public class JsonDeserializer
    {
        public T Deserialize<T>(IRestResponse response)
        {
            return JsonConvert.DeserializeObject<T>(response.Content);
        }
    }
}
