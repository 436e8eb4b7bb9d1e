// Stand-in for Windows' certificate picker (X509Certificate2UI.SelectFromCollection), which Mono does not
// implement. Compiled only when the build is not on Windows. A modal dialog lists the collection's
// certificates; it returns a collection with the chosen one, or an empty collection on cancel.
using System.Windows.Forms;

namespace System.Security.Cryptography.X509Certificates
{
    public static class X509Certificate2UI
    {
        /// <summary>
        /// Shows a WinForms ListView dialog instead of the native Windows certificate selection
        /// dialog; selectionFlag only decides whether the list allows multiple selection.
        /// </summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            Form dialogo = new Form { Text = title, ClientSize = new Drawing.Size(520, 300), StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false };
            Label mensaje = new Label { Text = message, Dock = DockStyle.Top };
            ListView lista = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = selectionFlag == X509SelectionFlag.MultiSelection, HideSelection = false, Dock = DockStyle.Fill };
            lista.Columns.Add("Emitido para", 170);
            lista.Columns.Add("Emitido por", 170);
            lista.Columns.Add("Vence", 150);
            foreach (X509Certificate2 cert in certificates)
            {
                ListViewItem item = new ListViewItem(new[] { cert.GetNameInfo(X509NameType.SimpleName, false), cert.GetNameInfo(X509NameType.SimpleName, true), cert.NotAfter.ToShortDateString() });
                item.Tag = cert;
                lista.Items.Add(item);
            }
            FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            Button aceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK };
            botones.Controls.Add(cancelar);
            botones.Controls.Add(aceptar);
            dialogo.Controls.Add(lista);
            dialogo.Controls.Add(mensaje);
            dialogo.Controls.Add(botones);
            dialogo.AcceptButton = aceptar;
            dialogo.CancelButton = cancelar;

            X509Certificate2Collection seleccion = new X509Certificate2Collection();
            if (dialogo.ShowDialog() == DialogResult.OK)
            {
                foreach (ListViewItem item in lista.SelectedItems)
                    seleccion.Add((X509Certificate2)item.Tag);
            }
            dialogo.Dispose();
            return seleccion;
        }
    }
}
