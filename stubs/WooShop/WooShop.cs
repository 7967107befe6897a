// Stand-in for a WooCommerce shop's REST API v3, products only, kept in memory: not a WooCommerce.
// mono WooShop.exe PORT KEY SECRET prints the URL to put into SolvoTec's Settings.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace WooShop
{
    public class Shop
    {
        public readonly List<JObject> Products = new List<JObject>();
        public readonly string Url;
        private readonly HttpListener listener = new HttpListener();
        private readonly string key, secret;
        private int nextId = 1;

        public Shop(int port, string key, string secret)
        {
            Url = "http://127.0.0.1:" + port + "/wp-json/wc/v3/";
            this.key = key;
            this.secret = secret;
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            Console.WriteLine(new Shop(int.Parse(args[0]), args[1], args[2]).Url);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx = listener.GetContext();
                var req = ctx.Request;
                string path = req.Url.AbsolutePath.Substring(new Uri(Url).AbsolutePath.Length).Trim('/');
                string body = new StreamReader(req.InputStream).ReadToEnd();
                JToken answer;
                int status = 200;
                lock (Products)
                {
                    if (!Authorized(req))
                    {
                        status = 401;
                        answer = Error("woocommerce_rest_cannot_view", "Sorry, you cannot list resources.", 401);
                    }
                    else if (req.HttpMethod == "GET" && path == "products")
                        answer = List(req.QueryString);
                    else if (req.HttpMethod == "POST" && path == "products")
                    {
                        answer = Create(JObject.Parse(body));
                        status = answer["code"] == null ? 201 : 400;
                    }
                    else if (req.HttpMethod == "POST" && path == "products/batch")
                        answer = Batch(JObject.Parse(body));
                    else
                    {
                        status = 404;
                        answer = Error("rest_no_route", "No route was found matching the URL and request method.", 404);
                    }
                }
                byte[] data = Encoding.UTF8.GetBytes(answer.ToString());
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Also accepts the key and secret as query parameters over plain HTTP; WooCommerce takes
        /// them in the query only over HTTPS and wants OAuth 1.0a signatures over HTTP.
        /// </summary>
        private bool Authorized(HttpListenerRequest req)
        {
            string basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret));
            return req.Headers["Authorization"] == basic || (req.QueryString["consumer_key"] == key && req.QueryString["consumer_secret"] == secret);
        }

        private static JObject Error(string code, string message, int status) =>
            new JObject { ["code"] = code, ["message"] = message, ["data"] = new JObject { ["status"] = status } };

        private JObject Find(JToken id) => Products.FirstOrDefault(p => (int)p["id"] == (int?)id);

        private bool SkuInUse(JObject product, int id)
        {
            string sku = (string)product["sku"];
            return !string.IsNullOrEmpty(sku) && Products.Any(p => (string)p["sku"] == sku && (int)p["id"] != id);
        }

        private JArray List(System.Collections.Specialized.NameValueCollection query)
        {
            // per_page has no upper limit here, unlike WooCommerce, which rejects values above
            // 100.
            int perPage = int.Parse(query["per_page"] ?? "10");
            int page = int.Parse(query["page"] ?? "1");
            var found = query["sku"] == null ? Products : Products.Where(p => (string)p["sku"] == query["sku"]);
            return new JArray(found.Skip((page - 1) * perPage).Take(perPage));
        }

        private JObject Create(JObject product)
        {
            if (SkuInUse(product, 0))
                return Error("product_invalid_sku", "Invalid or duplicated SKU.", 400);
            // The posted object is stored whole, so extra fields such as ficha_tecnica come back
            // as sent; WooCommerce keeps only the fields its schema or plugins register.
            product["id"] = nextId++;
            Products.Add(product);
            return product;
        }

        private JObject Update(JObject changes)
        {
            JObject product = Find(changes["id"]);
            if (product == null)
                return Error("woocommerce_rest_product_invalid_id", "Invalid ID.", 400);
            if (SkuInUse(changes, (int)product["id"]))
                return Error("product_invalid_sku", "Invalid or duplicated SKU.", 400);
            product.Merge(changes);
            return product;
        }

        private JObject Delete(JToken id)
        {
            JObject product = Find(id);
            if (product == null)
                return Error("woocommerce_rest_product_invalid_id", "Invalid ID.", 400);
            Products.Remove(product);
            return product;
        }

        /// <summary>
        /// Takes any number of items, unlike WooCommerce, which by default refuses a batch of more
        /// than 100.
        /// </summary>
        private JObject Batch(JObject batch)
        {
            IEnumerable<JToken> Items(string name) => batch[name] ?? new JArray();
            return new JObject
            {
                ["create"] = new JArray(Items("create").Select(p => Create((JObject)p))),
                ["update"] = new JArray(Items("update").Select(p => Update((JObject)p))),
                ["delete"] = new JArray(Items("delete").Select(Delete))
            };
        }
    }
}
