/*
 * xUnit tests that drive Form1, frmSettings and fXD through their private members by reflection
 * and prepare rows directly in the XD table with Sql. Parallel runs are turned off for the whole
 * assembly because the tests read and write the static globals and share the same database tables.
 * ShopTests reuses csXD, Field, Call and Sql through a static using.
 */
using MySql.Data.MySqlClient;
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoTec.Tests
{
    /// <summary>
    /// Runs the jobs through Form1 as Program builds it, against the MariaDB on 127.0.0.1:3308.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Tests that need a connection failure swap the database name xdobnerio for one that does
        /// not exist and expect that name in the error text.
        /// </summary>
        internal const string csXD = "server=127.0.0.1;port=3308;userid=root;database=xdobnerio";

        /// <summary>
        /// A wrong field name makes GetField return null, and the call then throws
        /// NullReferenceException rather than a clear error.
        /// </summary>
        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        internal static void Sql(string sql, params object[] values)
        {
            using (var con = new MySqlConnection(csXD))
            {
                con.Open();
                var cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void MainWindowOpensWithItsVersion()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal(Application.ProductVersion, Field<Label>(form, "lbVersao").Text);
            }
        }

        [Fact]
        public void GearOpensSettingsThatWriteIntoGlobals()
        {
            using (var form = new Form1())
            {
                // The handler is invoked with a null sender, and the dialog is then looked up in
                // OpenForms by its Name, so this works only while the handler opens it without
                // blocking.
                Call(form, "pbSettings_Click", null, EventArgs.Empty);
                var settings = Application.OpenForms["frmSettings"];
                Assert.Equal(globals.csXD, Field<TextBox>(settings, "txtCsXD").Text);
                Field<TextBox>(settings, "txtCsXD").Text = csXD;
                Field<TextBox>(settings, "txtWooURL").Text = "http://127.0.0.1:1/wp-json/wc/v3/";
                Field<TextBox>(settings, "txtWooCK").Text = "ck";
                Field<TextBox>(settings, "txtWooCS").Text = "cs";
                Field<Button>(settings, "btGuardar").PerformClick();
                Assert.Equal(new[] { csXD, "http://127.0.0.1:1/wp-json/wc/v3/", "ck", "cs" }, new[] { globals.csXD, globals.WooURL, globals.WooCK, globals.WooCS });
                // Close on a form shown without ShowDialog disposes it, which IsDisposed confirms.
                Assert.True(settings.IsDisposed);
            }
        }

        [Fact]
        public void StockLookupGivesStockOrSaysTheItemIsMissing()
        {
            new Form1().Dispose();
            globals.csXD = csXD;
            // Both KeyIds are deleted first so 902 is surely absent and 901 starts from the row
            // inserted next, whatever an earlier run left behind.
            Sql("DELETE FROM symenia_vwos_items WHERE KeyId IN (901, 902)");
            Sql("INSERT INTO symenia_vwos_items (KeyId, Ref, Stock) VALUES (@p0, @p1, @p2)", 901, "S-901", 12.5m);
            // getStockXD returns text, so the stock is parsed before it is compared with 12.5.
            Assert.Equal(12.5m, decimal.Parse(fXD.getStockXD("901")));
            Assert.Equal("O artigo com KeyId 902 não existe no XD.", fXD.getStockXD("902"));
            globals.csXD = csXD.Replace("xdobnerio", "nenhuma");
            Assert.Contains("nenhuma", fXD.getStockXD("901"));
        }
    }
}
