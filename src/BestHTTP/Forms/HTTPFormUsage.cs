/*
 * Lists the ways a form can be encoded; Automatic is the zero default.
 */
namespace BestHTTP.Forms
{
    public enum HTTPFormUsage
    {
        Automatic,

        UrlEncoded,

        Multipart,

        Unity
    }
}
