/*
 * Fetches a URL's body as a string, decoded with a settable encoding that defaults to UTF-8. Each
 * GetHtml call creates and disposes its own System.Net.WebClient.
 */
using System.Text;

namespace JiGuangPE.Common
{
    /// <summary>
    /// 读取网页内容
    /// </summary>
    public class WebClient
    {
        public WebClient()
        {
            Encoding = Encoding.UTF8;
        }

        public Encoding Encoding { get; set; }

        public string GetHtml(string url)
        {
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                client.Encoding = Encoding;
                return client.DownloadString(url.Trim());
            }
        }
    }
}
