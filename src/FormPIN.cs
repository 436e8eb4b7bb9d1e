using System;
using System.Windows.Forms;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    public partial class FormPIN : Form
    {
        private string pw = string.Empty;

        public FormPIN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clave ingresada para proteger los archivos exportados; vacía si no se ingresó ninguna.
        /// </summary>
        public string PW
        {
            get { return pw; }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            pw = txtPIN.Text;
            this.Close();
        }
    }
}
