namespace SolvoTec
{
    partial class Form1
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btTestWoo = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btBatch = new System.Windows.Forms.Button();
            this.txtSKU = new System.Windows.Forms.TextBox();
            this.txtItemKeyId = new System.Windows.Forms.TextBox();
            this.btGetStock = new System.Windows.Forms.Button();
            this.btTestaXD = new System.Windows.Forms.Button();
            this.btTestaWoo = new System.Windows.Forms.Button();
            this.btWooRefExiste = new System.Windows.Forms.Button();
            this.cbBatchAction = new System.Windows.Forms.ComboBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btGetAllProductsFromWoo = new System.Windows.Forms.Button();
            this.pbLogoCliente = new System.Windows.Forms.PictureBox();
            this.pbLogoSYMENIA = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbVersao = new System.Windows.Forms.Label();
            this.pbSettings = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoSYMENIA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // btTestWoo
            // 
            this.btTestWoo.Location = new System.Drawing.Point(346, 399);
            this.btTestWoo.Name = "btTestWoo";
            this.btTestWoo.Size = new System.Drawing.Size(75, 23);
            this.btTestWoo.TabIndex = 2;
            this.btTestWoo.Text = "TEST WOO";
            this.btTestWoo.UseVisualStyleBackColor = true;
            this.btTestWoo.Visible = false;
            this.btTestWoo.Click += new System.EventHandler(this.btTestWoo_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 124);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(0, 46);
            this.dataGridView1.TabIndex = 3;
            // 
            // btBatch
            // 
            this.btBatch.Location = new System.Drawing.Point(142, 457);
            this.btBatch.Name = "btBatch";
            this.btBatch.Size = new System.Drawing.Size(60, 30);
            this.btBatch.TabIndex = 4;
            this.btBatch.Text = "BATCH";
            this.btBatch.UseVisualStyleBackColor = true;
            this.btBatch.Click += new System.EventHandler(this.btBatch_ClickAsync);
            // 
            // txtSKU
            // 
            this.txtSKU.Location = new System.Drawing.Point(273, 133);
            this.txtSKU.Name = "txtSKU";
            this.txtSKU.Size = new System.Drawing.Size(180, 20);
            this.txtSKU.TabIndex = 8;
            this.txtSKU.Visible = false;
            // 
            // txtItemKeyId
            // 
            this.txtItemKeyId.Location = new System.Drawing.Point(273, 185);
            this.txtItemKeyId.Name = "txtItemKeyId";
            this.txtItemKeyId.Size = new System.Drawing.Size(180, 20);
            this.txtItemKeyId.TabIndex = 9;
            this.txtItemKeyId.Visible = false;
            // 
            // btGetStock
            // 
            this.btGetStock.Location = new System.Drawing.Point(465, 131);
            this.btGetStock.Name = "btGetStock";
            this.btGetStock.Size = new System.Drawing.Size(35, 23);
            this.btGetStock.TabIndex = 10;
            this.btGetStock.Text = "R";
            this.btGetStock.UseVisualStyleBackColor = true;
            this.btGetStock.Visible = false;
            this.btGetStock.Click += new System.EventHandler(this.btGetStock_Click);
            // 
            // btTestaXD
            // 
            this.btTestaXD.Location = new System.Drawing.Point(273, 277);
            this.btTestaXD.Name = "btTestaXD";
            this.btTestaXD.Size = new System.Drawing.Size(100, 23);
            this.btTestaXD.TabIndex = 11;
            this.btTestaXD.Text = "Testa XD";
            this.btTestaXD.UseVisualStyleBackColor = true;
            this.btTestaXD.Visible = false;
            this.btTestaXD.Click += new System.EventHandler(this.btTestaXD_Click);
            // 
            // btTestaWoo
            // 
            this.btTestaWoo.Location = new System.Drawing.Point(273, 306);
            this.btTestaWoo.Name = "btTestaWoo";
            this.btTestaWoo.Size = new System.Drawing.Size(100, 23);
            this.btTestaWoo.TabIndex = 12;
            this.btTestaWoo.Text = "Testa Woo";
            this.btTestaWoo.UseVisualStyleBackColor = true;
            this.btTestaWoo.Visible = false;
            this.btTestaWoo.Click += new System.EventHandler(this.btTestaWoo_ClickAsync);
            // 
            // btWooRefExiste
            // 
            this.btWooRefExiste.Location = new System.Drawing.Point(273, 335);
            this.btWooRefExiste.Name = "btWooRefExiste";
            this.btWooRefExiste.Size = new System.Drawing.Size(100, 23);
            this.btWooRefExiste.TabIndex = 13;
            this.btWooRefExiste.Text = "Woo Ref Existe?";
            this.btWooRefExiste.UseVisualStyleBackColor = true;
            this.btWooRefExiste.Visible = false;
            this.btWooRefExiste.Click += new System.EventHandler(this.btWooRefExiste_ClickAsync);
            // 
            // cbBatchAction
            // 
            this.cbBatchAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBatchAction.FormattingEnabled = true;
            this.cbBatchAction.Items.AddRange(new object[] {
            "Add",
            "Delete",
            "Update"});
            this.cbBatchAction.Location = new System.Drawing.Point(16, 458);
            this.cbBatchAction.Name = "cbBatchAction";
            this.cbBatchAction.Size = new System.Drawing.Size(121, 28);
            this.cbBatchAction.TabIndex = 14;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::SolvoTec.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(12, 103);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(214, 130);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 15;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // btGetAllProductsFromWoo
            // 
            this.btGetAllProductsFromWoo.Location = new System.Drawing.Point(353, 211);
            this.btGetAllProductsFromWoo.Name = "btGetAllProductsFromWoo";
            this.btGetAllProductsFromWoo.Size = new System.Drawing.Size(100, 23);
            this.btGetAllProductsFromWoo.TabIndex = 16;
            this.btGetAllProductsFromWoo.Text = "Woo Ref Existe?";
            this.btGetAllProductsFromWoo.UseVisualStyleBackColor = true;
            this.btGetAllProductsFromWoo.Visible = false;
            this.btGetAllProductsFromWoo.Click += new System.EventHandler(this.btGetAllProductsFromWoo_ClickAsync);
            // 
            // pbLogoCliente
            // 
            this.pbLogoCliente.Image = global::SolvoTec.Properties.Resources.Logo_Obnerio_WhiteBG;
            this.pbLogoCliente.Location = new System.Drawing.Point(12, 8);
            this.pbLogoCliente.Name = "pbLogoCliente";
            this.pbLogoCliente.Size = new System.Drawing.Size(214, 89);
            this.pbLogoCliente.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogoCliente.TabIndex = 17;
            this.pbLogoCliente.TabStop = false;
            // 
            // pbLogoSYMENIA
            // 
            this.pbLogoSYMENIA.Image = global::SolvoTec.Properties.Resources.logo_symenia_200x50;
            this.pbLogoSYMENIA.Location = new System.Drawing.Point(5, 522);
            this.pbLogoSYMENIA.Name = "pbLogoSYMENIA";
            this.pbLogoSYMENIA.Size = new System.Drawing.Size(132, 44);
            this.pbLogoSYMENIA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogoSYMENIA.TabIndex = 18;
            this.pbLogoSYMENIA.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(270, 117);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(202, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Verifica informação de stock de um artigo";
            this.label8.Visible = false;
            // 
            // lbVersao
            // 
            this.lbVersao.AutoSize = true;
            this.lbVersao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbVersao.Location = new System.Drawing.Point(144, 550);
            this.lbVersao.Name = "lbVersao";
            this.lbVersao.Size = new System.Drawing.Size(35, 13);
            this.lbVersao.TabIndex = 31;
            this.lbVersao.Text = "label9";
            // 
            // pbSettings
            // 
            this.pbSettings.Image = global::SolvoTec.Properties.Resources.settings_solid;
            this.pbSettings.Location = new System.Drawing.Point(197, 519);
            this.pbSettings.Name = "pbSettings";
            this.pbSettings.Size = new System.Drawing.Size(38, 29);
            this.pbSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSettings.TabIndex = 32;
            this.pbSettings.TabStop = false;
            this.pbSettings.Click += new System.EventHandler(this.pbSettings_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(248, 578);
            this.Controls.Add(this.pbSettings);
            this.Controls.Add(this.lbVersao);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pbLogoSYMENIA);
            this.Controls.Add(this.pbLogoCliente);
            this.Controls.Add(this.btGetAllProductsFromWoo);
            this.Controls.Add(this.cbBatchAction);
            this.Controls.Add(this.btWooRefExiste);
            this.Controls.Add(this.btTestaWoo);
            this.Controls.Add(this.btTestaXD);
            this.Controls.Add(this.btGetStock);
            this.Controls.Add(this.txtItemKeyId);
            this.Controls.Add(this.txtSKU);
            this.Controls.Add(this.btBatch);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btTestWoo);
            this.Name = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoSYMENIA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
