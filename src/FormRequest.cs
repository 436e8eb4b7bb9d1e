/*
 * Lists the current user's pending certificate requests as "subject name - date" lines, filled
 * once when the form loads; the button only closes the form.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    public partial class FormRequest : Form
    {
        public FormRequest()
        {
            InitializeComponent();
        }

        private void FormRequest_Load(object sender, EventArgs e)
        {
            //Listamos los requerimientos pendientes del usuario actual
            X509Store store = new X509Store("Request", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 req in store.Certificates)
            {
                // GetNameInfo with false reads the subject, not the issuer; NotBefore serves as
                // the date, in the current culture's short format.
                lstRequerimientos.Items.Add(req.GetNameInfo(X509NameType.SimpleName, false) + " - " + req.NotBefore.ToShortDateString());
            }
            store.Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
