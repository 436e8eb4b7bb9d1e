/*
 * Installs a user-dropped or user-selected .cer/.crt certificate into the current user's personal
 * store and checks that it has a usable private key. Both drop and button input end up in
 * InstalarCertificado, which looks each certificate up by thumbprint in the personal store. If it
 * is not there, it looks for a store entry with the same public key string and a private key,
 * first in the "Request" store and then in Root, CertificateAuthority and AddressBook. That key is
 * copied onto the loaded certificate before the certificate is added. All outcomes are collected
 * into one message box, and RepararCertificado may then run an external batch file per file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Diagnostics;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    public partial class FormInstall : Form
    {
        /// <summary>
        /// Set to true by obtenerPathBoton when the file dialog returned a path and false
        /// otherwise; Load also resets it to false.
        /// </summary>
        private bool estado;

        public FormInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enables dropping on the panel and wires its drag handlers here rather than in
        /// InitializeComponent, so drop support exists only after the form has loaded.
        /// </summary>
        private void FormInstall_Load(object sender, EventArgs e)
        {
            estado = false;
            btnCargarCertificado.FlatStyle = FlatStyle.Flat;
            pnlInstalarCert.AllowDrop = true;
            pnlInstalarCert.DragEnter += new DragEventHandler(pnlInstalarCert_DragEnter);
            pnlInstalarCert.DragDrop += new DragEventHandler(pnlInstalarCert_DragDrop);
            this.Refresh();
        }

        /// <summary>
        /// Drops are offered as Copy only when the payload is a file list; for any other data the
        /// effect stays None, so the panel's DragDrop handler does not receive it.
        /// </summary>
        private void pnlInstalarCert_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// The FileDrop payload holds the full path of every dropped file, so several certificates
        /// dropped together are processed in one InstalarCertificado call.
        /// </summary>
        private void pnlInstalarCert_DragDrop(object sender, DragEventArgs e)
        {
            string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            //usted ha arrastrado sobre este espacio la dirección completa del archivo certificado a instalar
            InstalarCertificado(filePaths);
        }

        /// <summary>
        /// Attaches PFX's private key to CER and adds CER to CurrentUser\My; any exception,
        /// including a null PFX, makes it return false instead of throwing.
        /// </summary>
        private bool installCert(X509Certificate2 CER, X509Certificate2 PFX)
        {
            bool isOk = false;
            try
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                //El certificado CER esta firmado con el PFX, por lo tanto cargamos la privatekey desde PFX
                //en CER
                CER.PrivateKey = PFX.PrivateKey;

                //Agregamos el certificado con privatekey al store.
                store.Add(CER);
                store.Close();
                isOk = true;
            }
            catch (Exception)
            {
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// Runs repairCert.bat from the application folder with the quoted certificate path and the
        /// serial number as arguments, blocks until it exits, and reports exit code 0 as success
        /// and any other code or exception as failure.
        /// </summary>
        private void repairCert(String file, String serialNumber)
        {
            try
            {
                String executable = Application.StartupPath + "\\repairCert.bat";

                ProcessStartInfo startInfo = new ProcessStartInfo(executable);
                startInfo.WorkingDirectory = Application.StartupPath;
                startInfo.Verb = "runas";
                startInfo.UseShellExecute = false;
                // The path is quoted so paths containing spaces arrive as one argument; the serial
                // number is a hex string with no spaces and needs no quotes.
                startInfo.Arguments = "\"" + file + "\" " + serialNumber;
                startInfo.CreateNoWindow = true;

                Process proc = new Process();
                proc.StartInfo = startInfo;
                proc.Start();

                // The exit code can only be read after the process has ended, so the wait must
                // come before ExitCode.
                proc.WaitForExit();
                int exitCode = proc.ExitCode;
                proc.Close();

                if (exitCode == 0)
                {
                    MessageBox.Show("Se reparó correctamente el certificado instalado!!!",
                        "Instalación Correcta.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("No se ha podido reparar o no se ha encontrado la clave privada del certificado.", 
                        "Error en la instalación.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("No se ha podido reparar o no se ha encontrado la clave privada del certificado.", 
                    "Error en la instalación.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the matching certificate that has a private key, or null when there is none or
        /// when opening or reading the store throws.
        /// </summary>
        private X509Certificate2 obtenerCert(string publicKey, StoreName nombreStore)
        {
            X509Certificate2 cert = null;
            try
            {
                X509Store almacen = new X509Store(nombreStore, StoreLocation.CurrentUser);
                almacen.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate2 certAlmacen in almacen.Certificates)
                {
                    // Matching uses the hex string of the public key, so a certificate matches a
                    // store entry holding the same key pair even when thumbprints or serial
                    // numbers differ.
                    if (publicKey == certAlmacen.GetPublicKeyString())
                    {
                        // The loop does not stop at a hit, so if several entries share the key and
                        // hold a private key, the last one enumerated is returned.
                        if (certAlmacen.HasPrivateKey)
                            cert = certAlmacen;
                    }
                }
                almacen.Close();
                return cert;
            }
            catch (Exception)
            {
                return cert;
            }
        }

        /// <summary>
        /// Uses the same match rule as obtenerCert but only reports whether a hit exists; unlike
        /// obtenerCert it has no catch, so store errors reach the caller.
        /// </summary>
        private bool buscarCertificado(string publicKey, StoreName nombreStore)
        {
            bool encontrado = false;

            X509Store almacen = new X509Store(nombreStore, StoreLocation.CurrentUser);
            almacen.Open(OpenFlags.ReadOnly);
           
            foreach (X509Certificate2 certAlmacen in almacen.Certificates)
            {
                if (publicKey == certAlmacen.GetPublicKeyString())
                {
                    if (certAlmacen.HasPrivateKey)
                        encontrado = true;
                }
            }
            almacen.Close();
            return encontrado;
        }

        /// <summary>
        /// Serves as a key-usability probe: the caller discards the signature and treats only a
        /// thrown exception as failure. Signing needs the private key to be present and accessible
        /// to the current user.
        /// </summary>
        private byte[] SignCertificate(string text, X509Certificate2 cert)
        {
            // Access Private Key in order to sign and add our secret message
            RSACryptoServiceProvider sourcePrivateKey = (RSACryptoServiceProvider)cert.PrivateKey;
            // A missing key casts to null and gets a clear message here; a key that is not an
            // RSACryptoServiceProvider fails earlier with an InvalidCastException.
            if (sourcePrivateKey == null)
            {
                throw new Exception("La clave privada esta dañada.");
            }

            // Create a new instance of the SHA1 object.
            SHA1Managed sha1 = new SHA1Managed();

            // Create a new instance of the UnicodeEncoding class to 
            // convert the string into an array of Unicode bytes.
            UnicodeEncoding encoder = new UnicodeEncoding();

            // Convert the string into an array of bytes.
            byte[] encodedBytes = encoder.GetBytes(text);

            // Compute the message digest.
            byte[] hashedBytes = sha1.ComputeHash(encodedBytes);

            // The text is hashed as UTF-16 bytes with SHA-1, and SignHash is given the SHA-1 OID
            // so the signature matches that digest.
            return sourcePrivateKey.SignHash(hashedBytes, CryptoConfig.MapNameToOID("SHA1"));
        }

        /// <summary>
        /// Sets the Copy effect on the form's own DragDrop event; it installs nothing, since
        /// installation happens only from drops on the panel.
        /// </summary>
        private void FormInstall_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Returns the chosen .cer path, or "" when the dialog is cancelled; that "" later acts as
        /// the stop marker in InstalarCertificado.
        /// </summary>
        private string obtenerPathBoton()
        {
            string path = "";
            OpenFileDialog abrirArchivo = new OpenFileDialog();
            abrirArchivo.Filter = "cer (*.cer)|*.cer";
            abrirArchivo.FilterIndex = 1;
            abrirArchivo.Multiselect = false;
            if (abrirArchivo.ShowDialog() == DialogResult.OK)
            {
                path = abrirArchivo.FileName;
            }
            if (path.Equals(""))
            {
                estado = false;
            }
            else
            {
                estado = true;
            }
            return path;
        }

        /// <summary>
        /// Builds an array in the format InstalarCertificado and RepararCertificado expect: the
        /// chosen path first, then "" to end the loop.
        /// </summary>
        private void btnCargarCertificado_Click(object sender, EventArgs e)
        {
            string[] path = new string[100];
            // Index 1 must be "" because the install loop calls Equals on each item; without it,
            // the next null slot would throw. On cancel, index 0 is already "" and nothing is
            // processed.
            path[1] = "";
            path[0] = obtenerPathBoton();
            InstalarCertificado(path);
        }

        /// <summary>
        /// Processes each path until the first "" and records results in mensaje. encontrado and
        /// reparar are shared across all files: encontrado is reset only for a file missing from
        /// the personal store, and reparar is never cleared. So they reflect the last search and
        /// any earlier file lacking a key.
        /// </summary>
        public void InstalarCertificado(string[] files)
        {
            StringBuilder mensaje = new StringBuilder();
            bool encontrado = false;
            bool reparar = false;

            try
            {
                foreach (string item in files)
                {
                    if (item.Equals(""))
                    {
                        break;
                    }
                    // The extension test is case-insensitive. One unsupported file ends the whole
                    // call at once, so no summary message is shown and no repair is offered, even
                    // for files already handled.
                    if (!item.ToLower().EndsWith(".cer") && !item.ToLower().EndsWith(".crt"))
                    {
                        MessageBox.Show("Solo se soportan archivos CER o CRT",
                        "Información sobre la instalación", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    //Cargamos el certificado a instalar
                    X509Certificate2 cert = new X509Certificate2(item);

                    // Obtener el thumbprint
                    string thumbprint = cert.Thumbprint;
                    X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    store.Open(OpenFlags.ReadOnly);
                    // validOnly is false, so expired or untrusted copies still count as installed.
                    X509Certificate2Collection certs = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);

                    // Example: a copy without a private key sets reparar, and encontrado stays
                    // false, so the repair prompt appears after the summary.
                    foreach (X509Certificate2 certi in certs)
                    {
                        if (!certi.HasPrivateKey)
                        {
                            mensaje.AppendLine("Usted tiene instalado este certificado en personal pero no posee la clave privada asociada.");
                            reparar = true;
                        }
                        else
                        {
                            // A signing failure here is not caught locally; it jumps to the outer
                            // catch and skips the remaining files.
                            SignCertificate("Prueba", certi);
                            mensaje.AppendLine("Usted ya posee instalado el certificado en personal y funciona correctamente.");
                        }
                    }

                    //Si no encontramos el certificado en el store personal.
                    if (certs.Count == 0)
                    {
                        /* 
                        * Con este objeto X509Store buscamos en el store que Web Trust no acepta que almacenen privatekey
                        * en caso de encontrarla copiamos tanto la llave publica como la privatekey al store personal.
                        */
                        X509Store residuo = new X509Store("Request", StoreLocation.CurrentUser);
                        residuo.Open(OpenFlags.ReadOnly);

                        encontrado = false;

                        // Every Request-store entry whose key matches is tried, so a second match
                        // adds the certificate again and appends another line.
                        foreach (X509Certificate2 certc in residuo.Certificates)
                        {
                            //Con esto comparamos la llave publica de los certificados del store residuo
                            //con llave publica del certificado a instalar quien es un CER y no tiene asociada 
                            //la clave privada.
                            if (cert.GetPublicKeyString() == certc.GetPublicKeyString())
                            {
                                // Set before the add, so a key found here suppresses the later
                                // store search and the repair prompt for this file, even if the
                                // add fails.
                                encontrado = true;
                                try
                                {
                                    //con esto abrimos el store en modo readwrite.
                                    store.Open(OpenFlags.ReadWrite);

                                    //Cargamos la privatekey del archivo certificado que esta en los certificados residuo en el certificado a instalar.
                                    //esto es porque windows no le acepta agregar privatekey a los certificados en store residuo a que no se puede almacenar
                                    //el certificado, si no esta implementada la libreria criptográfica correspondiente.
                                    cert.PrivateKey = certc.PrivateKey;

                                    //Agregamos el certificado con privatekey al store.
                                    store.Add(cert);
                                    store.Close();
                                    try
                                    {
                                        // The signing probe confirms that the copied private key
                                        // is usable from the personal store before success is
                                        // reported.
                                        SignCertificate("Prueba", cert);
                                        mensaje.AppendLine("Certificado Instalado Correctamente.");
                                    }
                                    catch (Exception ex)
                                    {
                                        mensaje.AppendLine("Problemas con el Certificado Instalado, debe verificar si ha iniciado sesion en \n\rWindows " +
                                            "con el usuario correcto, si el problema persiste podria deberse a que sus\n\r" +
                                            "claves estan dañadas. Para mas información comuníquese con Valmevel S.A.\n\r\n\rEl error " +
                                            "entregado por el sistema fue: " + ex.Message);
                                        // Flags a repair, but RepararCertificado only acts on it
                                        // when encontrado is false, and encontrado is already true
                                        // at this point.
                                        reparar = true;
                                    }                                    
                                }
                                catch (Exception ex)
                                {
                                    mensaje.AppendLine("No se pudo agregar el certificado. El problema fue " + ex.Message);
                                }

                            }
                        }
                        residuo.Close();

                        // The other stores are searched in a fixed order: Root, then
                        // CertificateAuthority, then AddressBook. The first store with a matching
                        // private key is used.
                        if (!encontrado)
                        {
                            mensaje.AppendLine("No posee una clave privada huerfana en el almacen personal. " +
                                "Se revisaran todos los almacenes de certificados.");
                            if (buscarCertificado(cert.GetPublicKeyString(), StoreName.Root))
                            {
                                encontrado = true;
                                mensaje.AppendLine("Clave privada encontrada en el almacen de certificados Raiz, Instalando en almacén personal...");
                                X509Certificate2 certObtenido = obtenerCert(cert.GetPublicKeyString(), StoreName.Root);
                                // installCert's result is ignored; success is judged by the
                                // signing probe that follows, which throws if no key was attached.
                                this.installCert(cert, certObtenido);
                                try
                                {
                                    SignCertificate("Prueba", cert);
                                    mensaje.AppendLine("Certificado Instalado Correctamente");
                                }
                                catch (Exception ex)
                                {
                                    mensaje.AppendLine("Problemas con el Certificado Instalado, debe verificar si ha iniciado sesion en \n\r" +
                                        "Windows con el usuario correcto, si el problema persiste podria deberse a que sus\n\r" +
                                        "claves estan dañadas. Para mas información comuníquese con Valmevel S.A.\n\r\n\rEl error " +
                                        "entregado por el sistema fue: " + ex.Message);
                                }
                            }
                            else
                            {
                                mensaje.AppendLine("Clave privada no encontrada en el almacen de certificados Raiz");
                                // Same install and probe sequence as for Root, using the
                                // CertificateAuthority store.
                                if (buscarCertificado(cert.GetPublicKeyString(), StoreName.CertificateAuthority) && encontrado == false)
                                {
                                    encontrado = true;
                                    mensaje.AppendLine("Clave privada encontrada en el almacen de certificados Intermedios");
                                    X509Certificate2 certObtenido = obtenerCert(cert.GetPublicKeyString(), StoreName.CertificateAuthority);
                                    this.installCert(cert, certObtenido);
                                    try
                                    {
                                        SignCertificate("Prueba", cert);
                                        mensaje.AppendLine("Certificado Instalado Correctamente.");
                                    }
                                    catch (Exception ex)
                                    {
                                        mensaje.AppendLine("Problemas con el Certificado Instalado, debe verificar si ha iniciado sesion en \n\r" +
                                            "Windows con el usuario correcto, si el problema persiste podria deberse a que sus\n\r" +
                                            "claves estan dañadas. Para mas información comuníquese con Valmevel S.A.\n\r\n\rEl error " +
                                            "entregado por el sistema fue: " + ex.Message);
                                    }
                                }
                                else
                                {
                                    mensaje.AppendLine("Clave privada no encontrada en el almacen de certificados Intermedios");
                                    // Last store searched; this search runs only when Root and
                                    // CertificateAuthority both had no match.
                                    if (buscarCertificado(cert.GetPublicKeyString(), StoreName.AddressBook) && encontrado == false)
                                    {
                                        encontrado = true;
                                        mensaje.AppendLine("Clave privada encontrada en el almacen de certificados Otros");
                                        X509Certificate2 certObtenido = obtenerCert(cert.GetPublicKeyString(), StoreName.AddressBook);
                                        this.installCert(cert, certObtenido);
                                        try
                                        {
                                            SignCertificate("Prueba", cert);
                                            mensaje.AppendLine("Certificado Instalado Correctamente.");
                                        }
                                        catch (Exception ex)
                                        {
                                            mensaje.AppendLine("Problemas con el Certificado Instalado, debe verificar si ha iniciado sesion en \n\r" +
                                                "Windows con el usuario correcto, si el problema persiste podria deberse a que sus\n\r" +
                                                "claves estan dañadas. Para mas información comuníquese con Valmevel S.A.\n\r\n\rEl error " +
                                                "entregado por el sistema fue: " + ex.Message);
                                        }
                                    }
                                    else
                                    {
                                        mensaje.AppendLine("Clave privada no encontrada en el almacen de certificados Otros");
                                    }
                                    // Repair is requested only when none of the three stores held
                                    // a matching private key.
                                    if (!encontrado)
                                        reparar = true;
                                }

                            }
                        }

                    }
                    //Cerramos el Store.
                    store.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure (unreadable file, store error, a throwing probe) ends processing of
                // the remaining files, but its message is still added to the summary.
                mensaje.AppendLine(ex.Message);
            }

            // A single box shows the lines collected for all processed files, so the user sees
            // every outcome at once.
            MessageBox.Show(mensaje.ToString(),
                          "Información sobre la instalación", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // Runs even after an exception, using whatever values encontrado and reparar held at
            // that point.
            RepararCertificado(encontrado, reparar, files);
        }

        /// <summary>
        /// Asks for confirmation and, on OK, runs repairCert for each file until the first null or
        /// empty entry.
        /// </summary>
        public void RepararCertificado(bool encontrado, bool reparar, string[] files)
        {
            // Example: the certificate is in My without a key, so encontrado=false and
            // reparar=true and the prompt is shown; if a key was attached elsewhere,
            // encontrado=true and nothing happens.
            if (!encontrado && reparar)
            {
                DialogResult resultado = MessageBox.Show("Desea intentar reparar las claves?",
                      "Confirmar.", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (resultado == DialogResult.OK)
                {
                    foreach (string item in files)
                    {
                        // IsNullOrEmpty also stops on the unused null slots of the array the
                        // button builds.
                        if (string.IsNullOrEmpty(item))
                            break;
                        // The file is loaded again only to read the serial number that the batch
                        // file takes as its second argument.
                        X509Certificate2 cert = new X509Certificate2(item);
                        this.repairCert(item, cert.SerialNumber);
                    }
                }
            }
        }
    }
}
