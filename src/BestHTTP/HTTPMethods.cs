namespace BestHTTP
{
    /// <summary>
    /// Common HTTP Methods, also known as Http Verbs.
    /// </summary>
    public enum HTTPMethods : byte { Get, Head, Post, Put, Delete, Patch, Merge }
}
