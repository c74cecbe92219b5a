/*
 * Names the HTTP authentication schemes; Unknown is the default zero value.
 */
namespace BestHTTP.Authentication
{
    public enum AuthenticationTypes
    {
        Unknown,
        Basic,
        Digest
    }
}
