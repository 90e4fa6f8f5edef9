/*
 * Carries the access_token, expires_in and token_type fields of an OAuth 2.0 token response.
 */
namespace AccesoZALNETRA_API
{
    public class Token
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
    }
}
