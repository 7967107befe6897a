using WooCommerceNET.WooCommerce.v3;

namespace SolvoTec
{
    /// <summary>
    /// A shop product with the technical sheet field, sent with the rest of the product.
    /// </summary>
    public class MyProduct : Product
    {
        public string ficha_tecnica { get; set; }
    }
}
