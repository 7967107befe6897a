// Stand-in for the WooCommerceNET library (not served by NuGet here): only what SolvoTec calls.
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace WooCommerceNET
{
    /// <summary>
    /// Sends JSON to a WooCommerce REST API under url, key and secret as HTTP Basic auth (or as
    /// query parameters when basicAuth is false). A failed status throws the WebException.
    /// </summary>
    public class RestAPI
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
        private readonly string url, key, secret;
        private readonly bool basicAuth;
        private readonly Func<string, string> requestJsonFilter, responseJsonFilter;
        private readonly Action<HttpWebRequest> requestFilter;
        private readonly Action<HttpWebResponse> responseFilter;

        public RestAPI(string url, string key, string secret, bool basicAuth, Func<string, string> requestJsonFilter, Func<string, string> responseJsonFilter, Action<HttpWebRequest> requestFilter, Action<HttpWebResponse> responseFilter)
        {
            this.url = url.EndsWith("/") ? url : url + "/";
            this.key = key;
            this.secret = secret;
            this.basicAuth = basicAuth;
            this.requestJsonFilter = requestJsonFilter;
            this.responseJsonFilter = responseJsonFilter;
            this.requestFilter = requestFilter;
            this.responseFilter = responseFilter;
        }

        public async Task<T> SendAsync<T>(string method, string path, object body, Dictionary<string, string> query = null)
        {
            var parms = new Dictionary<string, string>(query ?? new Dictionary<string, string>());
            // The key and secret go into the query whatever the URL's scheme; WooCommerceNET does
            // this only for https URLs and signs plain http requests with OAuth 1.0a instead.
            if (!basicAuth)
            {
                parms["consumer_key"] = key;
                parms["consumer_secret"] = secret;
            }
            string qs = string.Join("&", parms.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            var request = (HttpWebRequest)WebRequest.Create(url + path + (qs == "" ? "" : "?" + qs));
            request.Method = method;
            request.Accept = "application/json";
            if (basicAuth)
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret));
            requestFilter?.Invoke(request);
            if (body != null)
            {
                string json = JsonConvert.SerializeObject(body, settings);
                byte[] data = Encoding.UTF8.GetBytes(requestJsonFilter?.Invoke(json) ?? json);
                request.ContentType = "application/json";
                using (var stream = await request.GetRequestStreamAsync())
                    await stream.WriteAsync(data, 0, data.Length);
            }
            using (var response = (HttpWebResponse)await request.GetResponseAsync())
            {
                string json = await new StreamReader(response.GetResponseStream()).ReadToEndAsync();
                responseFilter?.Invoke(response);
                return JsonConvert.DeserializeObject<T>(responseJsonFilter?.Invoke(json) ?? json, settings);
            }
        }
    }
}
