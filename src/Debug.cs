/*
 * A read-only log window that appends each line to a multiline text box and can be kept open
 * against the user.
 */
using System;
using System.Windows.Forms;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    public partial class Debug : Form
    {
        private bool puedeCerrar = false;

        public Debug()
        {
            InitializeComponent();
        }

        public void addLine(string linea)
        {
            txtLog.AppendText(linea + Environment.NewLine);
        }

        /// <summary>
        /// Indica si el usuario puede cerrar el log.
        /// </summary>
        public void setClose(bool valor)
        {
            puedeCerrar = valor;
        }

        private void Debug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled; closes for other reasons, such as Windows shutting
            // down or Application.Exit, still go through.
            if (!puedeCerrar && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }
    }
}
