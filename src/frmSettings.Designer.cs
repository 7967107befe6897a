namespace SolvoTec
{
    partial class frmSettings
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCsXD = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWooURL = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWooCK = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtWooCS = new System.Windows.Forms.TextBox();
            this.btGuardar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Base de dados XD";
            // 
            // txtCsXD
            // 
            this.txtCsXD.Location = new System.Drawing.Point(12, 28);
            this.txtCsXD.Name = "txtCsXD";
            this.txtCsXD.Size = new System.Drawing.Size(460, 20);
            this.txtCsXD.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "URL da Loja Online";
            // 
            // txtWooURL
            // 
            this.txtWooURL.Location = new System.Drawing.Point(12, 73);
            this.txtWooURL.Name = "txtWooURL";
            this.txtWooURL.Size = new System.Drawing.Size(460, 20);
            this.txtWooURL.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 102);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Consumer Key";
            // 
            // txtWooCK
            // 
            this.txtWooCK.Location = new System.Drawing.Point(12, 118);
            this.txtWooCK.Name = "txtWooCK";
            this.txtWooCK.Size = new System.Drawing.Size(460, 20);
            this.txtWooCK.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 147);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Consumer Secret";
            // 
            // txtWooCS
            // 
            this.txtWooCS.Location = new System.Drawing.Point(12, 163);
            this.txtWooCS.Name = "txtWooCS";
            this.txtWooCS.Size = new System.Drawing.Size(460, 20);
            this.txtWooCS.TabIndex = 7;
            // 
            // btGuardar
            // 
            this.btGuardar.Location = new System.Drawing.Point(397, 192);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new System.Drawing.Size(75, 23);
            this.btGuardar.TabIndex = 8;
            this.btGuardar.Text = "Guardar";
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 227);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.txtWooCS);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWooCK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtWooURL);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCsXD);
            this.Controls.Add(this.label1);
            this.Name = "frmSettings";
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
