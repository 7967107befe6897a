using System.Collections.Generic;
using WooCommerceNET.WooCommerce.v3;

namespace SolvoTec
{
    /// <summary>
    /// Connection settings and the shop catalogue, shared by every form.
    /// </summary>
    public static class globals
    {
        public static string csXD;
        public static string WooCK;
        public static string WooCS;
        public static string WooURL;
        public static List<Product> products;
    }
}
