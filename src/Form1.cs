/*
 * Reads items flagged for online sale from a MySQL view and pushes them to a WooCommerce shop in
 * batches; other buttons test each side on its own. The constructor fills shared settings in
 * globals (database connection string, shop URL and API key pair), which the database and shop
 * calls below read later. Each shop call builds its own RestAPI and WCObject from those settings
 * and attaches RequestFilter, so every request carries the same user agent. The batch path runs
 * from btBatch_ClickAsync into woobatch. woobatch maps each row to a Product and looks up shop ids
 * by sku through GetWooProductBySkuAsync for Update and Delete. It then sends groups of up to 50
 * rows, pausing 5 seconds between them.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace SolvoTec
{
    public partial class Form1 : Form
    {
        private Button btTestWoo;
        private DataGridView dataGridView1;
        private Button btBatch;
        private TextBox txtSKU;
        private TextBox txtItemKeyId;
        private Button btGetStock;
        private Button btTestaXD;
        private Button btTestaWoo;
        private Button btWooRefExiste;
        private ComboBox cbBatchAction;
        private Button btGetAllProductsFromWoo;
        private PictureBox picLoading;
        private Label label8;
        private PictureBox pbLogoSYMENIA;
        private PictureBox pbLogoCliente;
        private PictureBox pbSettings;
        private Label lbVersao;
        /// <summary>
        /// Designer container; Dispose frees it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();

            // Shows the assembly's product version in the label at the bottom of the form.
            lbVersao.Text = Application.ProductVersion;

            // These globals must be set before any button can run, because every connection and
            // RestAPI below reads them. Setting them in the constructor, after
            // InitializeComponent, ensures that.
            globals.csXD = "server=127.0.0.1;port=3308;userid=root;password=YOUR_DB_PASSWORD;database=xdobnerio";
            globals.WooCK = "YOUR_CONSUMER_KEY";
            globals.WooCS = "YOUR_CONSUMER_SECRET";
            globals.WooURL = "https://shop.example/wp/wp-json/wc/v3/";
        }

        /// <summary>
        /// Passed to every RestAPI as the response callback, so it sees each shop response.
        /// </summary>
        private void ResponseFilter(System.Net.HttpWebResponse response)
        {
            //output useful data in debugger (not for production)
            var StatusCode = response.StatusCode;
            var Method = response.Method;
            var Header = response.Headers;
            var ResponseStream = response.GetResponseStream();
        }

        /// <summary>
        /// Runs on each outgoing request of the RestAPI it is passed to, setting a fixed user
        /// agent.
        /// </summary>
        private void RequestFilter(System.Net.HttpWebRequest request)
        {
            request.UserAgent = "SYMENIA XDWooSync";
        }

        /// <summary>
        /// Awaited between batches, so the UI thread stays responsive during the 5 second wait.
        /// </summary>
        private async Task PutTaskDelay()
        {
            await Task.Delay(5000);
        }

        private async void btTestWoo_Click(object sender, EventArgs e)
        {
            try
            {
                // Each handler builds a fresh client from globals, so changed settings take effect
                // on the next click.
                RestAPI rest = new RestAPI(globals.WooURL, globals.WooCK, globals.WooCS, true, null, null, RequestFilter, ResponseFilter);
                WCObject wc = new WCObject(rest);

                MyProduct p = new MyProduct()
                {
                    sku = "154-454",
                    name = "produto de teste",
                    description = "Descrição do produto",
                    regular_price = 10,
                    manage_stock = true,
                    stock_quantity = 10,
                    ficha_tecnica = "ghghhgghhghguiui",
                    meta_data = new List<WooCommerceNET.WooCommerce.v2.ProductMeta>()
                    {
                        new WooCommerceNET.WooCommerce.v2.ProductMeta
                        {
                            id = 76665,
                            value = "SYMENIA"
                        }
                    }
                };

                // Sends one product create request; the returned product is not shown to the user.
                Product rp = await wc.Product.Add(p);
            }
            catch (System.Net.WebException web)
            {
                // WebException is caught first so the response headers can be shown; any other
                // error falls to the general handler.
                MessageBox.Show("Exception caught." + web.Message + " : " + web.HResult + " : " + web.Response?.Headers);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception caught." + ex.Message + " : " + ex.Source + " : " + ex.InnerException);
            }
        }

        private async void btBatch_ClickAsync(object sender, EventArgs e)
        {
            // Update forces the loading picture to paint before the first await gives control back
            // to the message loop.
            picLoading.Show();
            picLoading.Update();
            try
            {
                // woobatch shows and swallows its own errors and returns false. The catch here
                // mostly sees a failed connection open, which happens before woobatch's try.
                var teste = await woobatch();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " | " + ex.Source + " | " + ex.InnerException);
            }
            // Reached whether the batch succeeded or failed, since both paths end without
            // rethrowing.
            picLoading.Hide();
        }

        /// <summary>
        /// Returns the product's shop id, which is null for a product not yet stored in the shop.
        /// </summary>
        private static int? FindProduct(Product obj)
        {
            return obj.id;
        }

        private async Task<bool> woobatch()
        {
            // The connection is opened outside the try, so an open failure goes to the caller.
            // Once open, the finally block closes it on success and on caught errors.
            MySqlConnection con = new MySqlConnection(globals.csXD);
            con.Open();

            try
            {
                // Only rows with IsToBeOnline=1 are read, and each becomes one product in the
                // chosen batch mode.
                string sql = "SELECT * FROM symenia_vwos_items where IsToBeOnline=1";

                MySqlCommand cmd = new MySqlCommand(sql, con);
                MySqlDataAdapter MyDA = new MySqlDataAdapter();
                MyDA.SelectCommand = new MySqlCommand(sql, con);
                DataTable XDItems = new DataTable();
                // Fill reads the whole result into a DataTable bound to a BindingSource. The
                // products come from the separate reader opened below.
                MyDA.Fill(XDItems);
                BindingSource bSource = new BindingSource();

                bSource.DataSource = XDItems;

                MySqlDataReader rdr = cmd.ExecuteReader();

                // One ProductBatch is reused for every send. Its create, update or delete slot
                // points at lp or dlp, which are cleared after each send.
                var batchOnXD = new ProductBatch();

                RestAPI rest = new RestAPI(globals.WooURL, globals.WooCK, globals.WooCS, true, null, null, RequestFilter, ResponseFilter);
                WCObject wc = new WCObject(rest);

                var qDic = new Dictionary<string, string>();

                qDic.Add("per_page", "50");

                // lp holds products for Add or Update, dlp holds shop ids for Delete. Only one of
                // them grows in a given mode.
                List<Product> lp = new List<Product>();
                List<int> dlp = new List<int>();

                // Every row from the reader is mapped to a Product. Add and Update queue it in lp,
                // Update with the shop id of its sku; Delete queues that shop id in dlp.
                while (rdr.Read())
                {

                    Product myproduct = new Product();
                    myproduct.sku = rdr["Ref"].ToString();

                    Type tipodedados = rdr["Stock"].GetType();

                    object qtd = rdr["Stock"];

                    // Stock quantity is always sent as 0, whatever the Stock column holds.
                    myproduct.stock_quantity = 0;
                    // A NULL price becomes 0; any other value is converted to decimal.
                    myproduct.regular_price = Convert.ToDecimal(rdr["PrecoSemIva"] is DBNull ? 0 : rdr["PrecoSemIva"]);

                    // Only rows whose CapacidadeUnid text equals "32" get the two reference-price
                    // meta fields. Other rows send no meta_data.
                    if (rdr["CapacidadeUnid"].ToString() == "32")
                    {
                        myproduct.meta_data = new List<WooCommerceNET.WooCommerce.v2.ProductMeta>()
                        {
                            new WooCommerceNET.WooCommerce.v2.ProductMeta
                            {
                                key = "xd_refval_price",
                                value = rdr["PrecoUnidCap"]
                            },
                            new WooCommerceNET.WooCommerce.v2.ProductMeta
                            {
                                key = "xd_refval_unit",
                                value = rdr["CapacidadeUnidade"]
                            }
                        };
                    }

                    // An empty OnlineNome falls back to Designacao as the product name.
                    if ((rdr["OnlineNome"].ToString() ?? "") == "")
                    {
                        myproduct.name = rdr["Designacao"].ToString();
                    }
                    else
                    {
                        myproduct.name = rdr["OnlineNome"].ToString();
                    }
                    myproduct.short_description = rdr["OnlineDescCurta"].ToString();
                    myproduct.description = rdr["OnlineDescLonga"].ToString();
                    myproduct.short_description = rdr["OnlineDescCurta"].ToString();
                    myproduct.enable_html_short_description = Boolean.TrueString;

                    // The combo box is read once per row. If no mode is chosen, no row is queued,
                    // so nothing is ever sent.
                    switch (cbBatchAction.SelectedItem as string)
                    {
                        case "Delete":
                            // GetWooProductBySkuAsync returns 0 when the sku matches no product or
                            // more than one, and that 0 is queued as is.
                            dlp.Add(await GetWooProductBySkuAsync(myproduct.sku));
                            break;
                        case "Update":
                            // Update needs the shop id, found by sku; one lookup request is made
                            // per row before queuing.
                            myproduct.id = await GetWooProductBySkuAsync(myproduct.sku);
                            lp.Add(myproduct);
                            break;
                        case "Add":
                            lp.Add(myproduct);
                            break;
                    }

                    // A send happens as soon as 50 items are queued. With 120 Add rows, sends
                    // happen after rows 50 and 100, each followed by a 5 second pause, and the
                    // last 20 go after the loop.
                    if (lp.Count == 50 || dlp.Count == 50)
                    {
                        Console.WriteLine("========== Atingiu " + (lp.Count + dlp.Count) + " ============");

                        switch (cbBatchAction.SelectedItem as string)
                        {
                            case "Delete":
                                batchOnXD.delete = dlp;
                                var delBatch = await wc.Product.DeleteRange(batchOnXD);
                                break;
                            case "Update":
                                batchOnXD.update = lp;
                                var upBatch = await wc.Product.UpdateRange(batchOnXD);
                                break;
                            case "Add":
                                batchOnXD.create = lp;
                                var addBatch = await wc.Product.AddRange(batchOnXD);
                                break;
                            default:
                                MessageBox.Show("Escolher modo de batch!");
                                break;
                        }

                        //delete clear lp
                        lp.Clear();
                        // Clearing after the await is safe for the next group, since the request
                        // for this group has already completed.
                        dlp.Clear();

                        //Inserir função 5s pause
                        Console.WriteLine("========== PAUSA 5s ============");
                        await PutTaskDelay();
                    }
                }

                // This sends the last partial list of 1 to 49 rows. With exactly 50 or 100 rows,
                // lp and dlp are already empty here and nothing more is sent.
                if (lp.Count > 0 || dlp.Count > 0)
                {
                    Console.WriteLine("========== Restaram: " + (lp.Count + dlp.Count) + " ============");

                    // Same per-mode dispatch as inside the loop, applied to the remaining items.
                    switch (cbBatchAction.SelectedItem as string)
                    {
                        case "Delete":
                            batchOnXD.delete = dlp;
                            var delBatch = await wc.Product.DeleteRange(batchOnXD);
                            break;
                        case "Add":
                            batchOnXD.create = lp;
                            var addBatch = await wc.Product.AddRange(batchOnXD);
                            break;
                        case "Update":
                            batchOnXD.update = lp;
                            var upBatch = await wc.Product.UpdateRange(batchOnXD);
                            break;
                        default:
                            MessageBox.Show("Escolher modo de batch!");
                            break;
                    }

                    //delete clear lp
                    lp.Clear();
                }

                // True means every row was read and every queued group was sent without an
                // exception.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " | " + ex.Source + " | " + ex.InnerException);
                return false;
            }
            finally
            {
                con.Close();
            }
        }

        protected async Task<List<Product>> getAllProductsAsync()
        {
            RestAPI rest = new RestAPI(globals.WooURL, globals.WooCK, globals.WooCS, true, null, null, RequestFilter, ResponseFilter);
            WCObject wc = new WCObject(rest);

            var dic = new Dictionary<string, string>();

            // Pages of up to 100 are requested starting at page 1. The loop stops at the first
            // empty page.
            dic.Add("per_page", "100");

            int pageNumber = 1;

            dic.Add("page", pageNumber.ToString());

            List<Product> products = new List<Product>();

            bool endWhile = false;

            while (endWhile == false)
            {
                // For 250 products, pages 1 to 3 return 100, 100 and 50 items, page 4 returns
                // none, so 4 requests are made in all.
                var productsTemp = await wc.Product.GetAll(dic);

                if (productsTemp.Count > 0)
                {
                    products.AddRange(productsTemp);
                    pageNumber = pageNumber + 1;
                    // The same dictionary is reused and only its page entry changes between
                    // requests.
                    dic["page"] = pageNumber.ToString();
                }
                else
                {
                    endWhile = true;
                }
            }

            return products;
        }

        private void btRequeryDataGrid_Click(object sender, EventArgs e)
        {

        }

        private void btGetStock_Click(object sender, EventArgs e)
        {
            // Reads the item key from the hidden text box and shows whatever the stock lookup
            // returns.
            MessageBox.Show(fXD.getStockXD(txtItemKeyId.Text));
        }

        private void btTestaXD_Click(object sender, EventArgs e)
        {
            MySqlConnection con = new MySqlConnection(globals.csXD);
            try
            {
                con.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs whether or not Open succeeded, so the message shows Open on success or the
                // state left after the failure.
                MessageBox.Show(con.State.ToString());
                con.Close();
            }

        }

        private async void btTestaWoo_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                RestAPI rest = new RestAPI(globals.WooURL, globals.WooCK, globals.WooCS, true, null, null, RequestFilter, ResponseFilter);

                WCObject wc = new WCObject(rest);

                // Passing null sends no query filters; a successful call only proves the
                // connection and keys work, and the result is not shown.
                var result = await wc.Product.GetAll(null);
            }
            catch (System.Net.WebException Web)
            {
                MessageBox.Show("Exception caught." + Web.Message + " : " + Web.HResult + " : " + Web.Response?.Headers);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception caught." + ex.Message + " : " + ex.Source + " : " + ex.InnerException);
            }
        }

        private async void btWooRefExiste_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                int WooId = await GetWooProductBySkuAsync(txtSKU.Text);
                // 0 covers both no match and several matches for the sku, so both cases show the
                // not-found message.
                if (WooId == 0)
                {
                    MessageBox.Show("O artigo com " + txtSKU.Text + " não existe na Loja Online.");
                }
                else
                {
                    MessageBox.Show("O artigo com " + txtSKU.Text + " tem o ID: " + WooId);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception caught." + ex.Message + " : " + ex.Source + " : " + ex.InnerException);
            }
        }

        private async Task<int> GetWooProductBySkuAsync(string sku)
        {
            RestAPI rest = new RestAPI(globals.WooURL, globals.WooCK, globals.WooCS, true, null, null, RequestFilter, ResponseFilter);
            WCObject wc = new WCObject(rest);
            List<Product> products = new List<Product>();
            var pDic = new Dictionary<string, string>();
            pDic.Add("sku", sku);
            // The sku filter asks the shop for products with that sku.
            products = await wc.Product.GetAll(pDic);
            // An id is returned only for exactly one match; zero or several matches give 0.
            if (products.Count == 1)
            {
                return Convert.ToInt32(products[0].id);
            }
            else
            {
                return 0;
            }
        }

        private async void btGetAllProductsFromWoo_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // The full product list is kept in globals.products. On error the previous value
                // stays and a message is shown.
                globals.products = await getAllProductsAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception caught." + ex.Message + " : " + ex.Source + " : " + ex.InnerException);
            }
        }

        private void pbSettings_Click(object sender, EventArgs e)
        {
            // Each click creates and shows a new, non-modal settings window.
            Form frmSettings = new SolvoTec.frmSettings();
            frmSettings.Show();
        }
    }
}
