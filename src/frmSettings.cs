/*
 * A settings dialog: the constructor copies the XD connection string and the shop's URL, consumer
 * key and consumer secret from globals into four text boxes, and Guardar writes the edited texts
 * back into globals and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace SolvoTec
{
    public partial class frmSettings : Form
    {
        private Label label1;
        private TextBox txtCsXD;
        private Label label2;
        private TextBox txtWooURL;
        private Label label3;
        private TextBox txtWooCK;
        private Label label4;
        private TextBox txtWooCS;
        private Button btGuardar;
        /// <summary>
        /// Never assigned, so it stays null and the designer's Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSettings()
        {
            InitializeComponent();

            // The boxes are filled only after InitializeComponent, which creates them; before that
            // call the fields are null.
            txtCsXD.Text = globals.csXD;
            txtWooURL.Text = globals.WooURL;
            txtWooCK.Text = globals.WooCK;
            txtWooCS.Text = globals.WooCS;
        }

        private void btGuardar_Click(object sender, EventArgs e)
        {
            // The settings last until the program closes; Form1 sets the defaults at every start.
            globals.csXD = txtCsXD.Text;
            globals.WooURL = txtWooURL.Text;
            globals.WooCK = txtWooCK.Text;
            globals.WooCS = txtWooCS.Text;
            Close();
        }
    }
}
