namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    partial class FormInstall
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.pnlInstalarCert = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCargarCertificado = new System.Windows.Forms.Button();
            this.pnlInstalarCert.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInstalarCert
            // 
            this.pnlInstalarCert.Controls.Add(this.label1);
            this.pnlInstalarCert.Location = new System.Drawing.Point(6, 5);
            this.pnlInstalarCert.Name = "pnlInstalarCert";
            this.pnlInstalarCert.Size = new System.Drawing.Size(273, 194);
            this.pnlInstalarCert.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 106);
            this.label1.TabIndex = 0;
            this.label1.Text = "ARRASTRE AQUI SU CERTIFICADO PARA INSTALAR";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCargarCertificado
            // 
            this.btnCargarCertificado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(35)))), ((int)(((byte)(130)))));
            this.btnCargarCertificado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCargarCertificado.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCargarCertificado.ForeColor = System.Drawing.Color.White;
            this.btnCargarCertificado.Location = new System.Drawing.Point(6, 205);
            this.btnCargarCertificado.Name = "btnCargarCertificado";
            this.btnCargarCertificado.Size = new System.Drawing.Size(273, 62);
            this.btnCargarCertificado.TabIndex = 1;
            this.btnCargarCertificado.Text = "Si no puede arrastrar el certificado haga click aquí para cargarlo de forma manua" +
                "l";
            this.btnCargarCertificado.UseVisualStyleBackColor = false;
            this.btnCargarCertificado.Click += new System.EventHandler(this.btnCargarCertificado_Click);
            // 
            // FormInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(35)))), ((int)(((byte)(130)))));
            this.ClientSize = new System.Drawing.Size(285, 275);
            this.Controls.Add(this.btnCargarCertificado);
            this.Controls.Add(this.pnlInstalarCert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Instalación de Certificado";
            this.Load += new System.EventHandler(this.FormInstall_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormInstall_DragDrop);
            this.pnlInstalarCert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlInstalarCert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCargarCertificado;
    }
}
