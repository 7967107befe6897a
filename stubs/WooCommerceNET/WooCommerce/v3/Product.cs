// Stand-in for the WooCommerceNET library (not served by NuGet here): only what SolvoTec calls.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using WooCommerceNET.WooCommerce.v2;

namespace WooCommerceNET.WooCommerce.v3
{
    public class Product
    {
        public int? id { get; set; }
        public string sku { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string short_description { get; set; }
        public string enable_html_short_description { get; set; }
        [JsonConverter(typeof(PriceConverter))]
        public decimal? regular_price { get; set; }
        public bool? manage_stock { get; set; }
        public int? stock_quantity { get; set; }
        public List<ProductMeta> meta_data { get; set; }
    }

    public class ProductBatch
    {
        public List<Product> create { get; set; }
        public List<Product> update { get; set; }
        public List<int> delete { get; set; }
    }

    /// <summary>The shop's products endpoint, GET and POST under products.</summary>
    public class WCProduct
    {
        private readonly RestAPI api;

        public WCProduct(RestAPI api)
        {
            this.api = api;
        }

        public Task<Product> Add(Product product) => api.SendAsync<Product>("POST", "products", product);

        public Task<List<Product>> GetAll(Dictionary<string, string> parms) => api.SendAsync<List<Product>>("GET", "products", null, parms);

        public Task<JObject> AddRange(ProductBatch batch) => api.SendAsync<JObject>("POST", "products/batch", batch);

        public Task<JObject> UpdateRange(ProductBatch batch) => AddRange(batch);

        public Task<JObject> DeleteRange(ProductBatch batch) => AddRange(batch);
    }

    public class WCObject
    {
        public WCProduct Product { get; }

        public WCObject(RestAPI api)
        {
            Product = new WCProduct(api);
        }
    }

    /// <summary>WooCommerce sends and takes prices as strings.</summary>
    internal class PriceConverter : JsonConverter<decimal?>
    {
        public override void WriteJson(JsonWriter writer, decimal? value, JsonSerializer serializer)
        {
            writer.WriteValue(value?.ToString(CultureInfo.InvariantCulture));
        }

        public override decimal? ReadJson(JsonReader reader, Type objectType, decimal? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            return decimal.TryParse(Convert.ToString(reader.Value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal price) ? price : (decimal?)null;
        }
    }
}
