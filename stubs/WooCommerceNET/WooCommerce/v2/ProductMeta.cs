// Stand-in for the WooCommerceNET library (not served by NuGet here): only what SolvoTec calls.
namespace WooCommerceNET.WooCommerce.v2
{
    public class ProductMeta
    {
        public int? id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
    }
}
