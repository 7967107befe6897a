/*
 * Tests of Form1's shop jobs against an in-memory Shop on a free loopback port and the XD
 * database. xUnit builds a new instance for each test, so the constructor starts a fresh Shop,
 * points globals at it and starts a timer that records and closes every message box. Until pumps
 * the form's message loop while polling, Click runs async void handlers, Wait finishes the tasks
 * that Call returns, and Products copies the shop's list under its lock.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
        /// <summary>The texts of the message boxes shown, each closed by the timer.</summary>
        public readonly List<string> messages = new List<string>();
        /// <summary>
        /// A WinForms timer ticks only while a message loop runs, either Until's pumping or the
        /// loop of an open modal box.
        /// </summary>
        public readonly System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 50 };

        public ShopTests()
        {
            // Port 0 makes the system pick a free port; the probe is stopped so that Shop can bind
            // that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            shop = new Shop(port, "ck_test", "cs_test");
            globals.csXD = csXD;
            globals.WooURL = shop.Url;
            globals.WooCK = "ck_test";
            globals.WooCS = "cs_test";
            boxes.Tick += (s, e) =>
            {
                // ToArray copies the matches first because closing a box removes it from OpenForms
                // while the loop is still going through them.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // The text is read from the box form's private field msgbox_text by
                    // reflection.
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            boxes.Start();
        }

        public void Dispose()
        {
            boxes.Dispose();
            form.Dispose();
        }

        /// <summary>
        /// Polls done every 20 ms and calls DoEvents between checks so timers and continuations
        /// queued on this thread can run; the test fails after 60 seconds.
        /// </summary>
        internal static void Until(Func<bool> done)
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
        internal static T Wait<T>(object task)
        {
            // Takes object because Call returns Invoke's result; the cast works only if the method
            // returns exactly Task<T>, and Result rethrows a fault wrapped in AggregateException.
            Until(() => ((Task<T>)task).IsCompleted);
            return ((Task<T>)task).Result;
        }

        /// <summary>Clicks an async void handler outside the runner's context, which would wait on its end unpumped.</summary>
        internal void Click(string handler)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            Call(form, handler, null, EventArgs.Empty);
        }

        internal JObject[] Products()
        {
            // The same lock Serve holds while it handles a request, so the copy never catches the
            // list mid-change.
            lock (shop.Products)
                return shop.Products.ToArray();
        }

        [Fact]
        public void TestWooAddsTheTestProductWithMetaAndTechnicalSheet()
        {
            Click("btTestWoo_Click");
            // The click returns before the handler's request is done, so the test waits for the
            // product to show up in the shop.
            Until(() => Products().Length == 1);
            JObject p = Products()[0];
            Assert.Equal("154-454", (string)p["sku"]);
            Assert.Equal("ghghhgghhghguiui", (string)p["ficha_tecnica"]);
            Assert.Equal("SYMENIA", (string)p["meta_data"][0]["value"]);
            // The price arrives as a string such as "10", which the JToken conversion to decimal
            // parses.
            Assert.Equal(10m, (decimal)p["regular_price"]);
        }

        [Fact]
        public void WooRefExisteGivesTheIdOfAKnownSkuOnly()
        {
            Click("btTestWoo_Click");
            Until(() => Products().Length == 1);
            // A known SKU should give the shop's id for it, an unknown one 0.
            Assert.Equal((int)Products()[0]["id"], Wait<int>(Call(form, "GetWooProductBySkuAsync", "154-454")));
            Assert.Equal(0, Wait<int>(Call(form, "GetWooProductBySkuAsync", "154-455")));
            // A wrong secret fails Shop.Authorized, so the shop answers 401 and the handler's
            // message box is expected to show that status.
            globals.WooCS = "errado";
            Click("btWooRefExiste_ClickAsync");
            Until(() => messages.Count == 1);
            Assert.Contains("401", messages[0]);
        }

        [Fact]
        public void WholeCatalogueIsReadPageByPage()
        {
            // 101 is one more than a multiple of every page size that divides 100 (10, 50 or 100),
            // so the last page holds a single product that a reader stopping early would miss.
            lock (shop.Products)
                for (int id = 1; id <= 101; id++)
                    shop.Products.Add(new JObject { ["id"] = id, ["sku"] = "P" + id });
            // Cleared so that Until can tell when the click has stored a new list.
            globals.products = null;
            Click("btGetAllProductsFromWoo_ClickAsync");
            Until(() => globals.products != null);
            // Ids 1 to 101 in order mean every page was read exactly once and in sequence.
            Assert.Equal(Enumerable.Range(1, 101), globals.products.Select(p => p.id.Value));
            globals.WooCS = "errado";
            Click("btGetAllProductsFromWoo_ClickAsync");
            Until(() => messages.Count == 1);
            Assert.Contains("401", messages[0]);
        }

        /// <summary>An XD row; odd KeyIds have no OnlineNome.</summary>
        internal static void Row(int keyId, int capacidadeUnid, int isToBeOnline) =>
            Sql("INSERT INTO symenia_vwos_items (KeyId, Ref, Designacao, Stock, PrecoSemIva, CapacidadeUnid, PrecoUnidCap, CapacidadeUnidade, OnlineNome, OnlineDescCurta, OnlineDescLonga, IsToBeOnline) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                keyId, "R-" + keyId, "Designacao " + keyId, 5, 10m + keyId, capacidadeUnid, 2.5m, "L", keyId % 2 == 1 ? "" : "Online " + keyId, "curta", "longa", isToBeOnline);

        /// <summary>
        /// Picks the batch mode by setting the combo box's selected item, then calls woobatch
        /// directly and returns its Task&lt;bool&gt; as object.
        /// </summary>
        internal object Batch(string mode)
        {
            Field<ComboBox>(form, "cbBatchAction").SelectedItem = mode;
            return Call(form, "woobatch");
        }

        [Fact]
        public void BatchAddCreatesTheOnlineRowsWithTheirNamesAndMeta()
        {
            Sql("DELETE FROM symenia_vwos_items");
            // Expected: row 3 (IsToBeOnline 0) stays off the shop; rows 1 and 3, odd KeyIds with
            // an empty OnlineNome, fall back to Designacao; row 4's null price arrives as 0; only
            // CapacidadeUnid 32 rows get the two xd_refval meta entries.
            Row(1, 32, 1);
            Row(2, 1, 1);
            Row(3, 32, 0);
            Row(4, 1, 1);
            Sql("UPDATE symenia_vwos_items SET PrecoSemIva = NULL WHERE KeyId = @p0", 4);
            Assert.True(Wait<bool>(Batch("Add")));
            // Sorted by SKU so the checks don't depend on the order in which items were sent.
            JObject[] p = Products().OrderBy(x => (string)x["sku"]).ToArray();
            Assert.Equal(new[] { "R-1", "R-2", "R-4" }, p.Select(x => (string)x["sku"]));
            Assert.Equal(0m, (decimal)p[2]["regular_price"]);
            Assert.Equal(new[] { "Designacao 1", "Online 2", "Online 4" }, p.Select(x => (string)x["name"]));
            Assert.Equal(new[] { "xd_refval_price", "xd_refval_unit" }, p[0]["meta_data"].Select(m => (string)m["key"]));
            Assert.Null(p[1]["meta_data"]);
        }

        [Fact]
        public void BatchUpdateChangesTheShopProductsAndDeleteRemovesThem()
        {
            Sql("DELETE FROM symenia_vwos_items");
            Row(1, 1, 1);
            Row(2, 1, 1);
            // With a pool of one connection and a 3-second timeout, a batch that kept its
            // connection open would make the next batch fail after about 3 seconds.
            globals.csXD = csXD + ";maximumpoolsize=1;connectiontimeout=3";
            Assert.True(Wait<bool>(Batch("Add")));
            // Prices go from 10 + KeyId to 12 and 13 and names become Novo 1 and Novo 2, which the
            // update has to carry to the shop.
            Sql("UPDATE symenia_vwos_items SET OnlineNome = CONCAT(@p0, KeyId), PrecoSemIva = PrecoSemIva + @p1", "Novo ", 1m);
            Assert.True(Wait<bool>(Batch("Update")));
            JObject[] p = Products().OrderBy(x => (string)x["sku"]).ToArray();
            Assert.Equal(new[] { "Novo 1", "Novo 2" }, p.Select(x => (string)x["name"]));
            Assert.Equal(new[] { 12m, 13m }, p.Select(x => (decimal)x["regular_price"]));
            Assert.True(Wait<bool>(Batch("Delete")));
            Assert.Empty(Products());
            // A database that does not exist makes the batch fail, and the message box is expected
            // to name it.
            globals.csXD = csXD.Replace("xdobnerio", "nenhuma");
            Click("btBatch_ClickAsync");
            Until(() => messages.Count == 1);
            Assert.Contains("nenhuma", messages[0]);
        }

        [Fact]
        public void BatchSends51RowsAsAGroupOf50AndThenOne()
        {
            Sql("DELETE FROM symenia_vwos_items");
            for (int keyId = 1; keyId <= 51; keyId++)
                Row(keyId, 1, 1);
            object add = Batch("Add");
            // Waiting for exactly 50 products checks that the first request carries 50 items
            // before a second one adds the 51st; the delete below is checked the same way.
            Until(() => Products().Length == 50);
            Assert.True(Wait<bool>(add));
            Assert.Equal(51, Products().Length);
            object delete = Batch("Delete");
            Until(() => Products().Length == 1);
            Assert.True(Wait<bool>(delete));
            Assert.Empty(Products());
        }
    }
}
