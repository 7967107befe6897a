using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WooShop;
using Xunit;
using static SolvoTec.Tests.FormTests;

namespace SolvoTec.Tests
{
    /// <summary>
    /// Runs the shop jobs through Form1 against the shop stand-in on a free local port.
    /// </summary>
    public class ShopTests : IDisposable
    {
        public readonly Form1 form = new Form1();
        public readonly Shop shop;

        public ShopTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            shop = new Shop(port, "ck_test", "cs_test");
            globals.csXD = csXD;
            globals.WooURL = shop.Url;
            globals.WooCK = "ck_test";
            globals.WooCS = "cs_test";
        }

        public void Dispose() => form.Dispose();

        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Form1's awaits come back through the form's message loop, so it is pumped.</summary>
        public static T Wait<T>(object task)
        {
            Until(() => ((Task<T>)task).IsCompleted);
            return ((Task<T>)task).Result;
        }

        public JObject[] Products()
        {
            lock (shop.Products)
                return shop.Products.ToArray();
        }

        [Fact]
        public void TestWooAddsTheTestProductWithMetaAndTechnicalSheet()
        {
            Call(form, "btTestWoo_Click", null, EventArgs.Empty);
            Until(() => Products().Length == 1);
            JObject p = Products()[0];
            Assert.Equal("154-454", (string)p["sku"]);
            Assert.Equal("ghghhgghhghguiui", (string)p["ficha_tecnica"]);
            Assert.Equal("SYMENIA", (string)p["meta_data"][0]["value"]);
            Assert.Equal(10m, (decimal)p["regular_price"]);
        }

        [Fact]
        public void WooRefExisteGivesTheIdOfAKnownSkuOnly()
        {
            Call(form, "btTestWoo_Click", null, EventArgs.Empty);
            Until(() => Products().Length == 1);
            Assert.Equal((int)Products()[0]["id"], Wait<int>(Call(form, "GetWooProductBySkuAsync", "154-454")));
            Assert.Equal(0, Wait<int>(Call(form, "GetWooProductBySkuAsync", "154-455")));
        }

        [Fact]
        public void WholeCatalogueIsReadPageByPage()
        {
            lock (shop.Products)
                for (int id = 1; id <= 101; id++)
                    shop.Products.Add(new JObject { ["id"] = id, ["sku"] = "P" + id });
            globals.products = null;
            Call(form, "btGetAllProductsFromWoo_ClickAsync", null, EventArgs.Empty);
            Until(() => globals.products != null);
            Assert.Equal(Enumerable.Range(1, 101), globals.products.Select(p => p.id.Value));
        }
    }
}
