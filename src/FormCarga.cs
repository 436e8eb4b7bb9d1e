/*
 * A wait box without a control box: the caller sets its centred message and must close it through
 * Cerrar.
 */
using System;
using System.Windows.Forms;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    public partial class FormCarga : Form
    {
        public FormCarga()
        {
            InitializeComponent();
        }

        public void setMensaje(string mensaje)
        {
            lblMensaje.Text = mensaje;
        }

        public void Cerrar()
        {
            this.Close();
        }
    }
}
