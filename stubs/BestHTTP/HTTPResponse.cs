// Stand-in for the BestHTTP plug-in: the answer to a request.
using System.Collections.Generic;
using System.Text;

namespace BestHTTP
{
    public class HTTPResponse
    {
        public int StatusCode { get; internal set; }

        public string Message { get; internal set; }

        public byte[] Data { get; internal set; }

        public Dictionary<string, List<string>> Headers { get; } = new Dictionary<string, List<string>>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Only status codes 200 to 299 count as success here, unlike BestHTTP, which also counts
        /// 304.
        /// </summary>
        public bool IsSuccess
        {
            get { return StatusCode >= 200 && StatusCode < 300; }
        }

        private string dataAsText;

        public string DataAsText
        {
            get
            {
                if (Data == null)
                {
                    return string.Empty;
                }
                if (dataAsText == null)
                {
                    dataAsText = Encoding.UTF8.GetString(Data);
                }
                return dataAsText;
            }
        }

        public string GetFirstHeaderValue(string name)
        {
            List<string> values;
            return Headers.TryGetValue(name, out values) && values.Count > 0 ? values[0] : null;
        }
    }
}
