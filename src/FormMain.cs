/*
 * Runs a one-shot workstation setup in a Windows Forms window and then offers certificate tools.
 * When the window is first shown, it relaunches itself elevated if needed. It then works through
 * numbered steps: rewriting the trusted zone's registry values, mapping each address from urls.txt
 * into the trusted zone through the COM security manager, importing certificate files from the
 * Certificados subfolders into current-user stores, and running the CAPICOM installer when its
 * ProgID is missing. ActionBegin and ActionFinalize mark each step's arrow and result icon, with
 * explicit repaints because the whole sequence runs on the UI thread. The buttons then open portal
 * pages with an encrypted query, test private keys, export PFX backups and show FormInstall.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Valmevel.ActiveX.SettingUp.UrlZoneMap
{
    /// <summary>
    /// Holds the security-manager COM object for the window's lifetime. It is created in the
    /// constructor and released in FormMain_FormClosed, so any method that uses _ism must run
    /// between those two points.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// These zone numbers match the URL zone IDs used by the security manager and the subkey
        /// names under Internet Settings\Zones. SetHttpsIeZone and SetTrustedZoneAccions build
        /// their registry path from URLZONE_TRUSTED, which is 2.
        /// </summary>
        public const uint URLZONE_LOCAL_MACHINE = 0;
        public const uint URLZONE_INTRANET = 1;
        public const uint URLZONE_TRUSTED = 2; 
        public const uint URLZONE_INTERNET = 3; 
        public const uint URLZONE_UNTRUSTED = 4 ;
        public const uint URLZONE_ESC_FLAG = 0x100;
        /// <summary>
        /// SZM_CREATE is the flags argument that addUrls passes to SetZoneMapping to add a mapping;
        /// SZM_DELETE would remove one.
        /// </summary>
        public const uint SZM_CREATE = 0x00000000;
        public const uint SZM_DELETE = 0x00000001;

        /// <summary>
        /// Class ID given to Type.GetTypeFromCLSID in the constructor; the cast to
        /// IInternetSecurityManager that follows performs the interface query.
        /// </summary>
        public static Guid CLSID_InternetSecurityManager
        = new Guid("7b8a2d94-0ac9-11d1-896c-00c04fb6bfc4");

        public static Guid IID_IInternetSecurityManager
          = new Guid("79eac9ee-baf9-11ce-8c82-00aa004ba90b");

        /// <summary>
        /// Both fields refer to the same COM object: the interface view serves SetZoneMapping
        /// calls, and the untyped reference is what FormMain_FormClosed hands to
        /// Marshal.ReleaseComObject.
        /// </summary>
        private IInternetSecurityManager _ism;
        private object _securityManager;
        private string[] _strZone = { "Local Machine", "Intranet", "Trusted", "Internet", "Restricted" };
        private Control _ctrl = null;

        /// <summary>
        /// InitializeComponent must run first because the radio buttons and txtAddress are created
        /// there. If the security-manager class cannot be created, CreateInstance throws and the
        /// form is never built. Each radio button's Tag gets its zone number, and txtAddress
        /// defaults to urls.txt in the executable's folder, which is the file addUrls reads.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            Type comType = Type.GetTypeFromCLSID(CLSID_InternetSecurityManager);
            _securityManager = Activator.CreateInstance(comType);
            _ism = (IInternetSecurityManager)_securityManager;

            radioButtonZone0.Tag = URLZONE_LOCAL_MACHINE;
            radioButtonZone1.Tag = URLZONE_INTRANET;
            radioButtonZone2.Tag = URLZONE_TRUSTED;
            radioButtonZone3.Tag = URLZONE_INTERNET;
            radioButtonZone4.Tag = URLZONE_UNTRUSTED;
            radioButtonZone2.Checked = true;
            txtAddress.Text = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\urls.txt";
        }


        /// <summary>
        /// Reruns the trusted-zone import that step 2 performs, using whatever path txtAddress
        /// currently holds.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            addUrls();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Remembers the radio button that raised the event; addUrls maps to URLZONE_TRUSTED
        /// whatever this value is.
        /// </summary>
        private void OnCheckedChange(object sender, EventArgs e)
        {
            _ctrl = sender as Control;
        }

        /// <summary>
        /// Releasing the COM object ends the reference taken in the constructor. Application.Exit
        /// then closes any other open forms, such as a FormInstall opened by HabilitaDrop or
        /// cmdDescargar_Click, and ends the message loop.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            
            Marshal.ReleaseComObject(_securityManager);
            Application.Exit();
        }

        /// <summary>
        /// Loads cmbSin during Load, so the combo is bound before Shown starts the setup steps and
        /// before any button reads cmbSin.SelectedValue.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            CargarCombos();
        }



        /// <summary>
        /// Under UAC, a non-elevated token does not report membership in the Administrators role.
        /// This therefore returns true only for an elevated process, or for an administrator whose
        /// token is not filtered. FormMain_Shown and CheckSecurity both decide on it.
        /// </summary>
        public static bool IsRunningAsAdministrator()
        {
            // Get current Windows user
            System.Security.Principal.WindowsIdentity windowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();

            // Get current Windows user principal
            System.Security.Principal.WindowsPrincipal windowsPrincipal
                = new System.Security.Principal.WindowsPrincipal(windowsIdentity);

            // Return TRUE if user is in role "Administrator"
            return windowsPrincipal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Runs the whole setup on the UI thread once the window is visible. The Refresh calls, and
        /// those inside ActionBegin and ActionFinalize, are what make progress appear, because no
        /// window messages are processed until this handler returns; the Thread.Sleep pauses keep
        /// each arrow on screen for a second.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            try
            {
                // When the process is not elevated, a second copy is started through the shell
                // with the runas verb, which raises the elevation prompt. Application.Exit does
                // not stop this method, so control falls through to CheckSecurity; that returns
                // false for this same non-elevated process, and the process is killed. If the
                // prompt is declined, Process.Start throws, the catch writes to the console, and
                // the same path ends the process.
                if (!IsRunningAsAdministrator())
                {
                    // Restart program and run as admin
                    var exeName = System.Reflection.Assembly.GetEntryAssembly().CodeBase;
                    ProcessStartInfo startInfo = new ProcessStartInfo(exeName);
                    startInfo.UseShellExecute = true;
                    startInfo.Verb = "runas";
                    System.Diagnostics.Process.Start(startInfo);
                    Application.Exit();  
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + Convert.ToString(ex));
            }
            // Kill ends the process at once, without running FormMain_FormClosed. Only after the
            // security check passes are duplicate friendly names in the personal store rewritten,
            // before any step begins.
            if (CheckSecurity() == false)
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
                return;
            }
            else
            {
                CreateFriendlyNames();
            }
            // Step 1 writes the fixed action values into the trusted zone key. Its icon is marked
            // as success whatever SetTrustedZoneAccions returns; a failure shows only as a line in
            // textBoxInfo.
            ActionBegin(1);
            System.Threading.Thread.Sleep(1000);

            SetTrustedZoneAccions((int)URLZONE_TRUSTED);
                        
            ActionFinalize(1, true);
           
            // Segunda Accion

            ActionBegin(2);
            this.Refresh();
            // textBoxInfo is reset here, and SetHttpsIeZone and addUrls then append to it. The
            // control is created hidden, so this text is collected but not shown on the form.
            textBoxInfo.Text = "Desmarcando HTTPS\r\n";
            // Clears one digit of the trusted zone's Flags value; SetHttpsIeZone explains which
            // digit that is.
            SetHttpsIeZone(false, (int)URLZONE_TRUSTED);
            textBoxInfo.Text = textBoxInfo.Text + "\r\n";
            textBoxInfo.Text = textBoxInfo.Text + "Agregando URL's de Nexora como sitios de confianza\r\n";

            // addUrls also calls runScript, which applies SetTrustedZoneAccions a second time and
            // starts script.bat without waiting for it.
            addUrls();
            System.Threading.Thread.Sleep(1000);
            ActionFinalize(2, true);

            // Tercera Accion
            textBoxInfo.Text = textBoxInfo.Text + "\r\n"; 
            textBoxInfo.Text = textBoxInfo.Text + "Instalando certificados\r\n"; 
               
            ActionBegin(3);
            System.Threading.Thread.Sleep(1000);
            // Certificate files are imported in the order root, intermediate, then other, and each
            // folder goes to a different current-user store. An unreadable certificate file or a
            // missing folder throws out of this handler, so the remaining steps do not run.
            instalarCertificados("Raiz");


            ActionFinalize(3, true);

            //CUarta Accion

            ActionBegin(4);
            System.Threading.Thread.Sleep(1000);
            instalarCertificados("Intermedios");
            instalarCertificados("Otros");

            ActionFinalize(4, true);

            // Quinta Accion
                  
            ActionBegin(5);
            System.Threading.Thread.Sleep(1000);
            instalarCapicom();
           
            // instalarCapicom already sets step 5's icon from its own result; this call then sets
            // the success icon again. The outcome therefore stays visible only in label11's text.
            ActionFinalize(5, true);
            // Step 6 fills the machine information fields and checks the enrollment libraries and
            // pending requests.
            pasoLuegoDescarga();
        }

        /// <summary>
        /// Uses Type.GetTypeFromProgID with throwOnError false as a registration probe: a null type
        /// means the CAPICOM.Certificate ProgID is not registered. Only then is the installer in
        /// the startup folder run. WaitForExit blocks the UI thread until the installer ends, and
        /// the same probe then decides success. A missing installer file makes Process.Start throw
        /// a non-COM exception, which lands in the general catch.
        /// </summary>
        private void instalarCapicom()
        {
            try
            {
                bool throwOnError = false;
                Type t = Type.GetTypeFromProgID("CAPICOM.Certificate", throwOnError);

                if (t != null){
                    ActionFinalize(5, true);
                    label11.Text= "Verificar  instalacion CAPICOM: Previamente instalado";
                    return;
                }
                
                // The label text is set before the installer starts; there is no repaint between
                // here and WaitForExit, so the label may not show it until later.
                label11.Text = "Verificar  instalacion CAPICOM: Instalando...";
                // Inicializacion:
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Propiedades:
                p.StartInfo.FileName = System.Windows.Forms.Application.StartupPath+ "\\Capicom_2.1.0.2_FNMT_RCM.exe";
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                p.Start();
                p.WaitForExit();
                Type t2 = Type.GetTypeFromProgID("CAPICOM.Certificate", throwOnError);

                if (t2 != null)
                {
                    ActionFinalize(5, true);
                    label11.Text = "Verificar  instalacion CAPICOM: correctamente instalado";
                }
                else
                {
                    ActionFinalize(5, false);
                    label11.Text = "Verificar  instalacion CAPICOM: no instalada";
                }
                
            }
            catch (COMException ex)
            {
                ActionFinalize(5, false);

                label11.Text = "Verificar  instalacion CAPICOM: CAPICOM no instalada" + ex.Message;
            }
            catch (Exception ex)
            {
                ActionFinalize(5, false);

                label11.Text = "Instalar CAPICOM: Error al instalar" + ex.Message;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Optionally takes the thumbprint of a chosen personal certificate, then requires a user
        /// name and password. These are packed into one string, encrypted with ClaseEncripta and
        /// URL-encoded into the query. cmbSin must have a selected item, because
        /// SelectedValue.ToString() is called on it.
        /// </summary>
        private void cmdSolicitar_Click(object sender, EventArgs e)
        {
            string valThumbprint = "";
            if (MessageBox.Show("Si usted posee un Certificado Clase A haga click en SI."
                , "Certificado Clase A"
                , MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // A null return means the selection dialog was cancelled. The warning is
                    // shown, the thumbprint stays empty, and the request continues without it.
                    X509Certificate2 cert = GetCertificate();
                    if (cert != null)
                    {
                        valThumbprint = cert.Thumbprint;
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un certificado", "ALERTA",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Convert.ToString(ex));
                }
            }
            if (txtUser.Text == string.Empty)
            {
                MessageBox.Show("Debe ingresar el Nombre de Usuario para continuar");
                return;
            }
            if (txtPass.Text == string.Empty)
            {
                MessageBox.Show("Debe ingresar la contraseña para continuar");
                return;
            }
            // For user u1, password p1 and no certificate, the plain string is
            // Usuario/'u1',Clave/'p1',Hash/'' before encryption.
            string parametro = "Usuario/'" + txtUser.Text + "',Clave/'" + txtPass.Text + "',Hash/'" + valThumbprint + "'";
            ClaseEncripta ce = new ClaseEncripta("<encryption-key>");
            string parametroEnc = ce.EncryptData(parametro);
            string url = System.Web.HttpUtility.UrlEncode(parametroEnc);
            // The encoded value is wrapped in single quotes and followed by s= and the lower-cased
            // cmbSin id; an id of ABC gives &s=abc.
            string query = "?parametro='" + url + "'&s=" + (cmbSin.SelectedValue.ToString()).ToLower();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "iexplore.exe";
            // FormCarga is shown while the availability probes block the UI thread, and it is
            // closed and disposed before the browser starts.
            FormCarga frm = new FormCarga();
            frm.setMensaje("Conectando con el Servidor, por favor aguarde un instante...");
            frm.Show(this);
            frm.Refresh();
            string UrlAutogestion;

            // The primary host's login page is downloaded as a probe. If that fails, it is tried
            // once more, and after a second failure the secondary host's login page is used.
            // Exceptions other than WebException from the probe propagate out of this handler.
            if (WebSiteIsAvailable("https://portal.example/login.aspx"))
            {
                UrlAutogestion = "https://portal.example/login.aspx";
            }
            else
            {
                if (WebSiteIsAvailable("https://portal.example/login.aspx"))
                {
                    UrlAutogestion = "https://portal.example/login.aspx";
                }
                else
                {
                    UrlAutogestion = "https://portal2.example/login.aspx";
                }
            }
            frm.Cerrar();
            frm.Dispose();
            // Internet Explorer receives the chosen page followed by the query as its single
            // argument and opens maximized.
            startInfo.Arguments =  UrlAutogestion+ query;
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            System.Diagnostics.Process.Start(startInfo);
        }
        
        /// <summary>
        /// Follows the same flow as cmdSolicitar_Click, but without a certificate hash. Here the
        /// probes include the query, so the encrypted credentials are also sent during the
        /// availability check. If both probes fail, the query is appended to the secondary host's
        /// login page instead.
        /// </summary>
        private void cmdDescargar_Click(object sender, EventArgs e)
        {
            if (txtUser.Text == string.Empty)
            {
                MessageBox.Show("Debe ingresar el Nombre de Usuario para continuar");
                return;
            }
            if (txtPass.Text == string.Empty)
            {
                MessageBox.Show("Debe ingresar la contraseña para continuar");
                return;
            }
            string parametro = "Usuario/'" + txtUser.Text + "',Clave/'" + txtPass.Text + "'";
            string url;
            ClaseEncripta ce = new ClaseEncripta("<encryption-key>");
            string parametroEnc = ce.EncryptData(parametro);
            url = System.Web.HttpUtility.UrlEncode(parametroEnc);
            string query = "?parametro='" + url + "'&s=" + (cmbSin.SelectedValue.ToString()).ToLower();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            FormCarga frm = new FormCarga();
            frm.setMensaje("Conectando con el Servidor, por favor aguarde un instante...");
            frm.Show(this);
            frm.Refresh();

            string UrlAutogestion;
            if (WebSiteIsAvailable("https://portal.example/frmCertificados.aspx" + query))
            {
                UrlAutogestion = "https://portal.example/frmCertificados.aspx";
            }
            else
            {
                if (WebSiteIsAvailable("https://portal.example/frmCertificados.aspx" + query))
                {
                    UrlAutogestion = "https://portal.example/frmCertificados.aspx";
                }
                else
                {
                    UrlAutogestion = "https://portal2.example/Login.aspx";
                }
            }
            frm.Cerrar();
            frm.Dispose();
            startInfo.FileName = "iexplore.exe";
            startInfo.Arguments = UrlAutogestion+ query;
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            System.Diagnostics.Process.Start(startInfo);

            // A new FormInstall is shown each time, with no check for one already open;
            // HabilitaDrop is the path that reuses an open instance.
            FormInstall formInst = new FormInstall();
            formInst.Show();
        }

        private void imgFlecha3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tests whether the chosen certificate's private key can sign. A cancelled selection
        /// returns null, and reading FriendlyName then throws inside the try, so the user gets the
        /// same explanatory box as for a broken key. The signature itself is discarded; all that
        /// matters is whether SignCertificate throws.
        /// </summary>
        private void cmdProbarClaves_Click(object sender, EventArgs e)
        {
            X509Certificate2 certi = GetCertificate();
            try
            {
                if (certi.FriendlyName != null)
                {
                    SignCertificate("Prueba", certi);
                    MetroFramework.MetroMessageBox.Show(this,"El Certificado seleccionado es correcto.",
            "Certificado Verificado",MessageBoxButtons.OK ,MessageBoxIcon.Information);                         
                    
                }
            }
            catch (Exception ex)
            {
                MetroFramework.MetroMessageBox.Show(this,
                    "Debe verificar si ha iniciado sesion en Windows con el usuario correcto, si el problema persiste podria deberse a que sus claves estan dañadas." +
                    "En caso de no haber seleccionado un certificado y tener el usuario correcto, por favor seleccione uno." +
                        "El error entregado por el sistema fue: " + ex.Message
                   ,"Problemas con el certificado seleccionado",MessageBoxButtons.OK ,MessageBoxIcon.Information);             
                
            }
        }

        /// <summary>
        /// ReqCheck writes the pending-request count into lnkSol, or 0 when the store cannot be
        /// read, so FormRequest opens modally only when the text is something other than 0.
        /// </summary>
        private void lnkSol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lnkSol.Text != "0")
            {
                FormRequest frm = new FormRequest();
                frm.ShowDialog();
            }
        }

        //--------------------------------------------------------------
        private static string ObtenerOs()
        {
            //Primero vamos a studio iar la versión.
            string ver = Environment.OSVersion.Version.ToString(2);
            //ahora saco en una variable la primera parte para ver si es 5 (windows xp)
            string primer = Convert.ToString(Environment.OSVersion.Version);
            // Only the first character of the full version string is kept: 5.1.2600.0 yields 5,
            // and 10.0.x yields 1.
            primer = primer.Substring(0, 1);
            string os;
            // The registry product name is tested before any version number. For version 6.1.7601
            // and a product name without Windows 10, primer is 6 and ver is 6.1, giving Windows 7.
            // A version with no case, such as 4.0, ends in the unsupported text.
            if (VerificarWindowsDiezExiste())
                os = "Windows 10";
            else if (Convert.ToInt32(primer) == 5)
            {
                os = "Windows XP";
            }
            else
            {
                switch (ver)
                {
                    case "6.0":
                        os = "Windows Vista";
                        break;
                    case "6.1":
                        os = "Windows 7";
                        break;
                    case "6.2":
                        os = "Windows 8";
                        break;
                    case "6.3":
                        os = "Windows 8.1";
                        break;
                    case "6.4":
                        os = "Windows 10";
                        break;
                    case "10.0":
                        os = "Windows 10";
                        break;
                    
                    default:
                        os = "Sistema no soportado / desconocido";
                        break;
                }
            }
            return os;
        }

        /// <summary>
        /// A page counts as available when a full GET completes without a WebException; the body is
        /// discarded. The fixed user-agent header goes with the request. Other exception types,
        /// such as one from a malformed address, are not caught and reach the caller. fail only
        /// ever holds one message, so the result reduces to whether the catch ran.
        /// </summary>
        public bool WebSiteIsAvailable(string Url)
        {
            string fail = string.Empty;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (Windows; U; Windows NT 6.1; en-US; rv:1.9.2.13) Gecko/20101203 Firefox/3.6.13";
                    client.DownloadString(Url);
                }
            }
            catch (WebException ex)
            {
                fail = fail + (fail.Length > 0 ? "\n" : "") + ex.Message;
            }
            return fail.Length == 0;
        }

        /// <summary>
        /// Applies the trusted-zone settings again, then starts script.bat from the current working
        /// directory with a hidden window. The batch file is not waited on, so it may still be
        /// running when addUrls writes its summary.
        /// </summary>
        private void runScript()
        {
            SetTrustedZoneAccions((int)URLZONE_TRUSTED);

            System.Diagnostics.Process p = new System.Diagnostics.Process();

            p.StartInfo.FileName = "script.bat";
            //no botamos una ventana
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            p.Start();
        }

        /// <summary>
        /// Reads txtAddress as a text file with one address per line and asks the security manager
        /// to map each line into the trusted zone. A return of 0 counts as success, and any other
        /// value puts the line in the failure list. Blank lines are passed on as they are. Any
        /// exception, including a missing file, shows its message and skips the summary, and
        /// finally still closes the reader.
        /// </summary>
        private void addUrls()
        {
            int urlsCount = 0, pass;
            string readText = "";
            string procesadas="", no_procesadas="";

            System.IO.StreamReader myFile = null;
            try
            {
                myFile = new System.IO.StreamReader(txtAddress.Text);
                
                while ((readText = myFile.ReadLine()) != null)
                {
                    pass=_ism.SetZoneMapping(URLZONE_TRUSTED, readText, SZM_CREATE);
                    // Each list is built by prepending, so entries appear in reverse file order:
                    // lines a, b and c that all succeed are listed as c, b, a.
                    if (pass == 0) procesadas = readText + "\r\n" +  procesadas;
                        else no_procesadas = readText + "\r\n" + no_procesadas;
                    urlsCount++;
                }
                // An empty list is replaced with Ninguna so that each heading in the summary is
                // always followed by some text.
                if (no_procesadas.Equals(string.Empty)) no_procesadas = "Ninguna";
                if (procesadas.Equals(string.Empty)) procesadas = "Ninguna";

                 runScript();
                textBoxInfo.Text = textBoxInfo.Text + "\r\nUrls agregadas satisfactoriamente: \r\n" + procesadas + 
                    "\r\n\r\nUrls que no pudieron ser agregadas: \r\n" + no_procesadas;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (myFile != null)
                    myFile.Close();
            }
        }



        /// <summary>
        /// Reads the zone key's Flags DWORD and writes it as a binary string without leading zeros.
        /// It then sets or clears the character at index 4, counted from the left, and writes the
        /// result back. For Flags 71 the string is 1000111; clearing index 4 gives 1000011, which
        /// is 67. Because the index counts from the most significant digit, the bit that changes
        /// depends on the value's length. A value under 16 has no index 4, so the access throws
        /// into the catch and false is returned, as happens for a missing key or Flags value.
        /// </summary>
        public bool SetHttpsIeZone(bool value, int ie_zone)
        {
            try
            {
                Microsoft.Win32.RegistryKey rk =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey
                        (@"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\" + ie_zone.ToString()
                            , true);
                // Verificar que tiene Flags
                int flags;
                flags = (Int32)rk.GetValue("Flags");

                string val;
                val = Convert.ToString(flags, 2);

                char[] charArray = val.ToCharArray();

                // The value parameter picks the character written: true writes 1, false writes 0;
                // the rest of the string is kept as it was.
                if (value)
                    { 
                        charArray[4] = '1'; 
                    };
                if (!value) { charArray[4] = '0'; };
                string valFinal;
                valFinal = new string(charArray, 0, charArray.Length);

                int flagsFinal;
                flagsFinal = Convert.ToInt32(valFinal, 2);
                
                rk.SetValue("Flags", flagsFinal, Microsoft.Win32.RegistryValueKind.DWord);

                rk.Flush();
                rk.Close();
                
                textBoxInfo.Text = textBoxInfo.Text + "\r\nHTTPS desmarcado satisfactoriamente\r\n";
                return true;
            }
            catch (Exception)
            {
                textBoxInfo.Text += "\r\nNo se pudo desmarcar HTTPS\r\n";
                return false;
            }
        }

        /// <summary>
        /// Opens the given zone's key under the current user's Internet Settings for writing, sets
        /// a fixed list of action values, then sets SyncMode5 on the parent key. Only
        /// HKEY_CURRENT_USER is touched, so after elevation the values land in the hive of the
        /// account running the elevated process. If the zone key does not exist, OpenSubKey returns
        /// null, the first SetValue throws, a line is logged and false is returned. Values are
        /// written one at a time, so a failure partway through leaves the earlier ones in place.
        /// </summary>
        public bool SetTrustedZoneAccions(int ie_zone)
        {
            try
            {
                Microsoft.Win32.RegistryKey rk =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey
                        (@"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\" + ie_zone.ToString()
                            , true);

                rk.SetValue("1001", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1004", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1200", 0, Microsoft.Win32.RegistryValueKind.DWord); // run activex
                rk.SetValue("1201", 0, Microsoft.Win32.RegistryValueKind.DWord); // initialize and script non-marked activex controls
                rk.SetValue("1400", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1402", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1405", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1803", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1809", 3, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1C00", 0x30000, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2200", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2201", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2001", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("140A", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("1812", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2108", 3, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2302", 3, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2500", 3, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2701", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2702", 3, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2703", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2704", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("2707", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("270B", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("270C", 3, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("270D", 0, Microsoft.Win32.RegistryValueKind.DWord);
                rk.Flush();
                rk.Close();

                // The parent key is opened separately and with write access; if it cannot be
                // opened, the same catch reports failure after the zone values were already
                // written.
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey
                    (@"Software\Microsoft\Windows\CurrentVersion\Internet Settings\", true);

                rk.SetValue("SyncMode5", 3, Microsoft.Win32.RegistryValueKind.DWord);
                rk.Flush();
                rk.Close();
                return true;
            }
            catch (Exception )
            {
                textBoxInfo.Text = textBoxInfo.Text + "\r\nNo se pudo configurar Seguridad\r\n";
                return false;
            }
        }

        /// <summary>
        /// Imports every file in the Certificados subfolder named by tipo, beside the executable,
        /// into a current-user store picked by tipo: Raiz goes to Root, Intermedios to
        /// CertificateAuthority and Otros to AddressBook. Each file gets its own store instance,
        /// opened and closed inside the loop. Adding to the user's Root store makes Windows ask for
        /// confirmation of each new root, and a refusal arrives as an exception that shows the
        /// failure message. Any other tipo leaves store null, so Open throws and the same message
        /// appears once per file.
        /// </summary>
        private void instalarCertificados(string tipo)
        {
            string[] certificados = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Certificados\\" + tipo + "\\");

            for (int i = 0; i <= certificados.Length - 1; i++)
            {
                // The constructor is outside the try, so a file that is not a certificate throws
                // out of this method and the remaining files are skipped.
                X509Certificate2 validateCert = new X509Certificate2(certificados[i]);

                X509Store store = null;
                switch (tipo)
                {
                    case "Intermedios":
                        store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
                        break;
                    case "Raiz":
                        store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
                        break;
                    case "Otros":
                        store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
                        break;
                }
                try
                {
                    // Adding a certificate that is already in the store does not fail, so running
                    // the setup again does not produce messages for files imported before.
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(validateCert);
                }
                catch (Exception)
                {
                    MessageBox.Show("No se ha podido instalar el certificado.");
                }
                finally
                {
                    if (store != null)
                        store.Close();
                }
            }
        }

        //Chequear Dll Ienroll.dll

        private void checkEnroll()
        {
            string retval;
            bool exists = false;
            bool check = false;

            string CLSID_CEnroll = "{127698e4-e730-4e5c-a2b1-21490a70c8a1}";
            string CLSID_CEnroll2 = "{43F8F289-7A20-11D0-8F06-00C04FC295E1}";
            string CLSID_CEnroll3 = "{884e2049-217d-11da-b2a4-000e7bbb2b09}";
           
            // The third class ID is tried first; the other two are checked only when it is absent,
            // and finding either one sets check. When none has a registered in-process server with
            // a readable DLL, an error box appears unless GetOsInfo reports Vista, 7 or 8.
            exists = checkComServerExists(CLSID_CEnroll3, out retval);
            if (exists)
            {
                check = true;
            }
            else
            {
                exists = checkComServerExists(CLSID_CEnroll, out retval);
                if (exists && !check) { check = true; }
                exists = checkComServerExists(CLSID_CEnroll2, out retval);
                if (exists && !check) { check = true; }

                if (!check)
                {
                    if (!GetOsInfo().StartsWith("Windows Vista") && !GetOsInfo().StartsWith("Windows 7") &&
                        !GetOsInfo().StartsWith("Windows 8"))
                        MessageBox.Show("Error al intentar encontrar las librerias necesarias para generar claves en su PC, " +
                            "por favor consulte con su tecnico de confianza para incluir las librerias faltantes en su Sistema Operativo (XENROLL.DLL)",
                            "Error Interno", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads the default value of InprocServer32 under the class ID in
        /// HKLM\SOFTWARE\Classes\CLSID, which holds the DLL path, and returns that file's version
        /// in retval. A missing key makes OpenSubKey return null; the exception that follows yields
        /// not registered and false. The class ID must include its braces, as the callers pass it.
        /// </summary>
        public static bool checkComServerExists(string CLSID, out string retval)
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
            object val = null;
            try
            {
                key = key.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + CLSID + @"\InprocServer32");
                val = key.GetValue(null);
            }
            catch
            {
                retval = "not registered";
                return false;
            }

            FileVersionInfo version = null;
            try
            {
                // A null default value makes ToString throw here, and a missing file makes
                // GetVersionInfo throw; both give .dll not found and false.
                version = FileVersionInfo.GetVersionInfo(val.ToString());
            }
            catch
            {
                retval = ".dll not found";
                return false;
            }

            retval = version.FileVersion;
            return true;
        }

        /// <summary>
        /// Performs the same lookup and returns the same results as checkComServerExists;
        /// CheckEnroll uses this copy.
        /// </summary>
        public static bool CheckComServerExists(string clsid, out string retval)
        {
            Microsoft.Win32.RegistryKey key;
            object val;
            key = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                key = key.OpenSubKey(@"SOFTWARE\Classes\CLSID\" + clsid + @"\InprocServer32");
                val = key.GetValue(null);
            }
            catch
            {
                retval = "not registered";
                return false;
            }

            FileVersionInfo version;
            try
            {
                version = FileVersionInfo.GetVersionInfo(val.ToString());
            }
            catch
            {
                retval = ".dll not found";
                return false;
            }

            retval = version.FileVersion;

            return true;
        }

        //--------------------------------------------------------------
        private void pasoLuegoDescarga()
        {
            // Muestro Paso 6 : Descargar Certificados
            ActionBegin(6);
            // Fills the read-only boxes with the machine name, OS text and IE version. Each gets a
            // tooltip so that text wider than its box can still be read in full. CheckEnroll and
            // ReqCheck then run.
            txtUser.Focus();
            txtEquipo.Text = Environment.MachineName;
            txtSO.Text = ObtenerOs();
            txtIE.Text = getIEVersion();
            ToolTip tt = new ToolTip();
            tt.SetToolTip(this.txtSO, txtSO.Text);
            tt.SetToolTip(this.txtIE, txtIE.Text);

            CheckEnroll();
            ReqCheck();
        }
        //--------------------------------------------------------------
        private void CheckEnroll()
        {
            // Uses the same class-ID order as checkEnroll. When Environment.OSVersion reports
            // major version 10, GetOsInfo returns an empty string, which starts with none of the
            // three names, so the error box appears whenever no class ID is found there.
            string version;
            bool exists = false;
            bool check = false;

            string CLSID_CEnroll = "{127698e4-e730-4e5c-a2b1-21490a70c8a1}";
            string CLSID_CEnroll2 = "{43F8F289-7A20-11D0-8F06-00C04FC295E1}";
            string CLSID_CEnroll3 = "{884e2049-217d-11da-b2a4-000e7bbb2b09}";

            exists = CheckComServerExists(CLSID_CEnroll3, out version);
            if (exists)
            {
                check = true;
            }
            else
            {

                exists = CheckComServerExists(CLSID_CEnroll, out version);
                if (exists && !check) { check = true; }
                exists = CheckComServerExists(CLSID_CEnroll2, out version);
                if (exists && !check) { check = true; }

                if (!check)
                {
                    if (!GetOsInfo().StartsWith("Windows Vista") && !GetOsInfo().StartsWith("Windows 7") &&
                         !GetOsInfo().StartsWith("Windows 8"))
                        MessageBox.Show("Error al intentar encontrar las librerias necesarias para generar claves en su PC, " +
                            "por favor consulte con su tecnico de confianza para incluir las librerias faltantes en su Sistema Operativo (XENROLL.DLL)",
                            "Error Interno", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            
        }

        //--------------------------------------------------------------
        private void CargarCombos()
        {
            //vamos a leer un txt para sacar los datos

            string strPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\sin.txt";
            // Builds a two-column table from sin.txt beside the executable, one id=name pair per
            // line. It binds the table to cmbSin, showing Nombre and using idSindicato as the
            // value that the portal buttons put into the query. Binding happens only after every
            // line has loaded, so any failure leaves cmbSin without data and shows the exception
            // message.
            DataTable m_lookupTable = new DataTable();
            m_lookupTable.Columns.Add("idSindicato");
            m_lookupTable.Columns.Add("Nombre");

            try
            {
                System.IO.StreamReader myFile = new System.IO.StreamReader(strPath);
                string readText = null;

                while ((readText = myFile.ReadLine()) != null)
                {
                    // A line A1=First gives id A1 and name First. Text after a second = is
                    // dropped. A line with no = has no myValues[1], and that throw reaches the
                    // catch.
                    string[] myValues = readText.Split('=');
                    m_lookupTable.Rows.Add(myValues[0], myValues[1]);
                }

                cmbSin.DataSource = m_lookupTable;
                cmbSin.DisplayMember = "Nombre";
                cmbSin.ValueMember = "idSindicato";
                cmbSin.Text = "Seleccionar...";
                cmbSin.Refresh();
                
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //------------------------------------------------------------------
        private string getIEVersion()
        {
           
            // Reads IE from the Version Vector key when that key exists; otherwise it reads
            // Version from the Internet Explorer key, with NO EXISTE when the value is missing.
            // Both keys are opened read-only under HKLM. If neither key exists, key is null and
            // GetValue throws. The result is prefixed with Versión: for display in txtIE.
            string strKeyPath = "SOFTWARE\\Microsoft\\Internet Explorer\\Version Vector\\";
            string strKeyPath2 = @"Software\Microsoft\Internet Explorer";
            string strIE;

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyPath, false);

            if (key == null)
            {
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyPath2, false);
                strIE = key.GetValue("Version", "NO EXISTE").ToString();
            }
            else
            {
                strIE = key.GetValue("IE", "NO EXISTE").ToString();

            }
            return "Versión: " + strIE;
        }

        //------------------------------------------------------------------
        private int getOSArchitecture()
        {
            // Returns 32 when PROCESSOR_ARCHITECTURE is empty or begins with x86, compared
            // case-insensitively over three characters, and 64 otherwise; AMD64 gives 64. The
            // variable reflects the current process, so a 32-bit process on 64-bit Windows sees
            // x86 and reports 32.
            string pa = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            return ((String.IsNullOrEmpty(pa) || String.Compare(pa, 0, "x86", 0, 3, true) == 0) ? 32 : 64);
        }

        //--------------------------------------------------------------
        private string GetOsInfo()
        {
            // Maps Environment.OSVersion to a label. On NT, 5.0 is 2000, any other 5.x is XP, 6.0
            // is Vista, 6.1 is 7 and any higher 6.x is 8. Versions without a case leave the string
            // empty.
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;

            string operatingSystem = "";

            if (os.Platform == PlatformID.Win32Windows)
            {
                switch (vs.Minor)
                {
                    case 0:
                        operatingSystem = "95";
                        break;
                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                            operatingSystem = "98SE";
                        else
                            operatingSystem = "98";
                        break;
                    case 90:
                        operatingSystem = "Me";
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                switch (vs.Major)
                {
                    case 3:
                        operatingSystem = "NT 3.51";
                        break;
                    case 4:
                        operatingSystem = "NT 4.0";
                        break;
                    case 5:
                        if (vs.Minor == 0)
                            operatingSystem = "2000";
                        else
                            operatingSystem = "XP";
                        break;
                    case 6:
                        if (vs.Minor == 0)
                            operatingSystem = "Vista";
                        else if (vs.Minor == 1)
                        {
                            operatingSystem = "7";
                        }
                        else
                        {
                            operatingSystem = "8";
                        }
                        break;
                }
            }
            // The empty string is returned with no prefix or suffix. Otherwise, for 6.1 with
            // Service Pack 1 in a 64-bit process, the result is Windows 7 Service Pack 1 64-bit.
            if (operatingSystem != "")
            {
                operatingSystem = "Windows " + operatingSystem;
                if (os.ServicePack != "")
                {
                    operatingSystem += " " + os.ServicePack;
                }
                operatingSystem += " " + getOSArchitecture().ToString() + "-bit";
            }
            return operatingSystem;
        }

        //--------------------------------------------------------------
        private void ActionBegin(int accion)
        {
            // Shows the arrow for the given step and hides the others, then repaints at once
            // because the caller keeps the UI thread busy. imgFlecha5 is set only by steps 5 and
            // 6, so during steps 1 to 4 it stays in whatever state it had, hidden from the start.
            // Numbers outside 1 to 6 change nothing but still repaint.
            switch (accion)
            {
                case 1:
                    this.imgFlecha1.Visible = true;
                    this.imgFlecha2.Visible = false;
                    this.imgFlecha3.Visible = false;
                    this.imgFlecha4.Visible = false;
                    imgFlecha6.Visible = false;
                    break;
                case 2:
                    this.imgFlecha1.Visible = false;
                    this.imgFlecha2.Visible = true;
                    this.imgFlecha3.Visible = false;
                    this.imgFlecha4.Visible = false;
                    imgFlecha6.Visible = false;
                    break;
                case 3:
                    this.imgFlecha1.Visible = false;
                    this.imgFlecha2.Visible = false;
                    this.imgFlecha3.Visible = true;
                    this.imgFlecha4.Visible = false;
                    imgFlecha6.Visible = false;
                    break;
                case 4:
                    this.imgFlecha1.Visible = false;
                    this.imgFlecha2.Visible = false;
                    this.imgFlecha3.Visible = false;
                    this.imgFlecha4.Visible = true;
                    imgFlecha6.Visible = false;
                    break;
                case 5:
                    this.imgFlecha1.Visible = false;
                    this.imgFlecha2.Visible = false;
                    this.imgFlecha3.Visible = false;
                    this.imgFlecha4.Visible = false;
                    imgFlecha5.Visible = true;
                    imgFlecha6.Visible = false;
                    break;
                case 6:
                    this.imgFlecha1.Visible = false;
                    this.imgFlecha2.Visible = false;
                    this.imgFlecha3.Visible = false;
                    this.imgFlecha4.Visible = false;
                    imgFlecha5.Visible = false;
                    imgFlecha6.Visible = true;
                    break;
            }
            this.Refresh();
        }
        //--------------------------------------------------------------
        private void ActionFinalize(int accion, bool result)
        {
            // Shows a step's result icon: the ok icon converted to a bitmap on success, or the
            // eliminar image on failure. Steps 1 and 2 recolor their label only on success. Step 4
            // marks two icons and recolors label3, label4 and label5 whatever the result, and step
            // 5 recolors label11 the same way. Step 3 changes only its icon, and any other number
            // only repaints.
            switch (accion)
            {
                case 1:
                    if (result)
                    {
                        this.imgCheck1.Image = ZenleRa.Properties.Resources.ok.ToBitmap();
                        this.label2.BackColor = Color.FromArgb(90, 35, 130);
                    }
                    if (result == false) this.imgCheck1.Image = ZenleRa.Properties.Resources.eliminar;
                    this.imgCheck1.Visible = true;
                    break;
                case 2:
                    if (result)
                    {
                        this.imgCheck2.Image = ZenleRa.Properties.Resources.ok.ToBitmap();
                        this.label1.BackColor = Color.FromArgb(90, 35, 130);
                    }
                    if (result == false) this.imgCheck2.Image = ZenleRa.Properties.Resources.eliminar;
                    this.imgCheck2.Visible = true;
                    break;
                case 3:
                    if (result) this.imgCheck3.Image = ZenleRa.Properties.Resources.ok.ToBitmap();
                    if (result == false) this.imgCheck3.Image = ZenleRa.Properties.Resources.eliminar;
                    this.imgCheck3.Visible = true;
                    break;
                case 4:
                    if (result)
                    {
                        this.imgCheck4.Image = ZenleRa.Properties.Resources.ok.ToBitmap();
                        this.imgCheck5.Image = ZenleRa.Properties.Resources.ok.ToBitmap();
                    }
                    if (result == false)
                    {
                        this.imgCheck4.Image = ZenleRa.Properties.Resources.eliminar;
                        this.imgCheck5.Image = ZenleRa.Properties.Resources.eliminar;
                    }
                    this.imgCheck4.Visible = true;
                    this.imgCheck5.Visible = true;

                    this.label3.BackColor = Color.FromArgb(90, 35, 130);
                    this.label4.BackColor = Color.FromArgb(90, 35, 130);
                    this.label5.BackColor = Color.FromArgb(90, 35, 130);
                    break;
                case 5:
                    if (result)
                    {
                        this.imgCheck15.Image = ZenleRa.Properties.Resources.ok.ToBitmap();
                    }
                    if (result == false)
                    {
                        this.imgCheck15.Image = ZenleRa.Properties.Resources.eliminar;
                    }
                    this.imgCheck15.Visible = true;

                    this.label11.BackColor = Color.FromArgb(90, 35, 130);
                    break;
            }
            this.Refresh();
        }
        //------------------------------------------------------------------
        private void cargarCombos()
        {
            //vamos a leer un txt para sacar los datos

            string strPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\sin.txt";
            // Loads and binds cmbSin exactly as CargarCombos does; FormMain_Load calls
            // CargarCombos.
            DataTable m_lookupTable = new DataTable();
            m_lookupTable.Columns.Add("idSindicato");
            m_lookupTable.Columns.Add("Nombre");

            try
            {
                System.IO.StreamReader myFile = new System.IO.StreamReader(strPath);
                string readText = null;

                while ((readText = myFile.ReadLine()) != null)
                {
                    string[] myValues = readText.Split('=');
                    m_lookupTable.Rows.Add(myValues[0], myValues[1]);
                }

                cmbSin.DataSource = m_lookupTable;
                cmbSin.DisplayMember = "Nombre";
                cmbSin.ValueMember = "idSindicato";
                cmbSin.Text = "Seleccionar...";
                cmbSin.Refresh();

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //--------------------------------------------------------------
        private System.Net.IWebProxy ObtenerProxy()
        {
            return System.Net.WebRequest.GetSystemWebProxy();
        }
        //--------------------------------------------------------------
        private bool DetectarProxyIE()
        {
            // GetProxy returns the destination itself when no proxy applies, so an unchanged
            // address means direct access and returns false. Any other address means a proxy is
            // set for that fixed public address, and true is returned.
            System.Net.IWebProxy proxy = ObtenerProxy();
            if (proxy.GetProxy(new Uri("http://www.google.com")).Equals(new Uri("http://www.google.com")))
            {
                return false;
            }
            else
            {
                this.Refresh();
                
                return true;
            }
        }
        
        //--------------------------------------------------------------
        private void CheckVersión()
        {
            // Shows FormCarga, puts the product version in the window title, and asks the version
            // web service whether that version is current. Only WebException is caught here.
            FormCarga frm = new FormCarga();
            frm.setMensaje("Detectando Proxy");
            frm.Show(this);
            frm.Refresh();

            try
            {
                string currentVersion = Application.ProductVersion;
                this.Text = "Portal Suscriptor - Nexora Config v" + currentVersion;
                ZenleRa.WSENCODE.Service objService = new ZenleRa.WSENCODE.Service();

                objService.Url = "http://portal.example/webservicefd/service.asmx";
                string versionVigente = objService.ChequearVersionEC(currentVersion);

                // The reply OK means the running version is current; any other reply is taken as
                // the newest version number and shown in the update message.
                if (versionVigente != "OK")
                {
                    MessageBox.Show("Usted posee una versión mas antigua de esta Aplicación, se ha detectado que la última versión disponible es la " +
                        "v" + versionVigente + " , por favor descarguela de http://descargas.example/ConfigFDSetup.msi", "Actualización Disponible");
                }

            }
            catch (WebException)
            {
                MessageBox.Show("No se pudo verificar la existencia de una nueva versión.", "Advertencia:");
            }
            frm.Cerrar();
        }

        //--------------------------------------------------------------
        private X509Certificate2 GetCertificate()
        {
            // Opens the current user's personal store read-only and shows the standard
            // single-selection dialog. It returns the chosen certificate, or null when the dialog
            // is cancelled, and closes the store either way.
            X509Store store1 = new X509Store("My", StoreLocation.CurrentUser);
            store1.Open(OpenFlags.ReadOnly);
            X509Certificate2 cert1 = null;
            X509Certificate2Collection collection1 = X509Certificate2UI.SelectFromCollection(store1.Certificates,
                "Seleccione el certificado para Verificar",
                "Seleccione el certificado para Verificar", X509SelectionFlag.SingleSelection);
            if (collection1.Count > 0)
            {
                cert1 = collection1[0];
            }

            store1.Close();
            return cert1;
        }

        //--------------------------------------------------------------
        private DataTable GetCertificateList()
        {
            // Builds a table with a thumbprint and display alias for each personal certificate,
            // then adds three fixed rows keyed A, B and C. The store is opened read-only and
            // closed before returning.
            X509Store store1 = new X509Store("My", StoreLocation.CurrentUser);
            store1.Open(OpenFlags.ReadOnly);
            DataTable table = new DataTable();
            table.Columns.Add("hashCert");
            table.Columns.Add("alias");
            
            X509Certificate2Enumerator en = store1.Certificates.GetEnumerator();

            while (en.MoveNext())
            {
                X509Certificate2 cert = en.Current;
                string n = cert.Subject;
                string[] variables = n.Split(',');
                string alias = "";
                foreach (string s in variables)
                {
                    // The alias comes from the last subject part that starts with CN, minus its
                    // first three characters, plus a space and the friendly name. CN=Test User,
                    // O=Org with friendly name Sig gives Test User Sig; a subject with no CN part
                    // leaves the alias empty.
                    if (s.Trim().StartsWith("CN")) alias = s.Trim().Substring(3) + " " + cert.FriendlyName;
                }
                

                table.Rows.Add(cert.Thumbprint, alias);
            }

            table.Rows.Add("A", "Solicitud Clase A");
            table.Rows.Add("B", "Solicitud Clase B");
            table.Rows.Add("C", "Solicitud Clase C");
            store1.Close();
            return table;
        }

        //--------------------------------------------------------------
        private X509Certificate2 GetReq()
        {
            // Lets the user pick from the current user's Request store. Nothing chosen leaves an
            // empty collection, indexing it throws, and the catch turns that into null.
            X509Store s = new X509Store("Request", StoreLocation.CurrentUser);
            s.Open(OpenFlags.ReadOnly);
            X509Certificate2 r;
            try
            {
                r = X509Certificate2UI.SelectFromCollection(s.Certificates,
                "Seleccione el certificado para Verificar",
                "Seleccione la solicitud pendiente", X509SelectionFlag.SingleSelection)[0];
            }
            catch
            {
                r = null;
            }
            s.Close();
            return r;
        }

        //--------------------------------------------------------------
        private void PublicKeyView(X509Certificate2 Req)
        {
            // Copies the public key's hex string to the clipboard and also shows it in a message
            // box.
            Clipboard.SetText(Req.GetPublicKeyString());
            MessageBox.Show("La Clave Publica es: " + Req.GetPublicKeyString(),
                "Clave Publica", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        //--------------------------------------------------------------
        private void ReqCheck()
        {
            // Writes the number of entries in the current user's Request store into lnkSol. If the
            // store cannot be opened, 0 is written, which lnkSol_LinkClicked treats as nothing
            // pending.
            try
            {
                X509Store s = new X509Store("Request", StoreLocation.CurrentUser);
                s.Open(OpenFlags.ReadOnly);
                int count = s.Certificates.Count;
                lnkSol.Text = count.ToString();
                s.Close();
            }
            catch (Exception)
            {
                lnkSol.Text = "0";
            }
        }
        //--------------------------------------------------------------
        private string Encriptar(string mensaje, X509Certificate2 certificado)
        {
            // Encrypts the UTF-16 bytes of the message with the certificate's RSA public key,
            // using PKCS#1 v1.5 padding (the false argument), and returns Base64. That padding
            // limits input to the key size in bytes minus 11. With a 2048-bit key this is 245
            // bytes, so at most 122 UTF-16 characters fit; longer messages throw.
            byte[] bytes = Encoding.Unicode.GetBytes(mensaje);
            RSACryptoServiceProvider RSA = (RSACryptoServiceProvider)certificado.PublicKey.Key;
            return Convert.ToBase64String(RSA.Encrypt(bytes, false));

        }
        //--------------------------------------------------------------
        private string Desencriptar(string mensaje, X509Certificate2 certificado)
        {
            // Needs the certificate's private key. Decrypts the Base64 input with PKCS#1 v1.5
            // padding and decodes the resulting bytes as ASCII.
            RSACryptoServiceProvider RSA = (RSACryptoServiceProvider)certificado.PrivateKey;
            return Encoding.ASCII.GetString(RSA.Decrypt(Convert.FromBase64String(mensaje), false));
        }
        //--------------------------------------------------------------
        private byte[] SignCertificate(string text, X509Certificate2 cert)
        {

            // Serves as a key check for cmdProbarClaves_Click and cmdRenovar_Click. It hashes the
            // UTF-16 bytes of text with SHA-1 and signs the hash with the private key, so success
            // shows the key is present and usable. A null PrivateKey raises the local message.
            // Reading PrivateKey can itself throw when the key is inaccessible, and both errors
            // reach the callers' catch blocks.
            RSACryptoServiceProvider privateKey = (RSACryptoServiceProvider)cert.PrivateKey;

            if (privateKey == null)
            {
                throw new Exception("La clave privada esta dañada.");
            }

            SHA1Managed sha1 = new SHA1Managed();
            UnicodeEncoding encoding = new UnicodeEncoding();
            byte[] data = encoding.GetBytes(text);
            byte[] hash = sha1.ComputeHash(data);
            // MapNameToOID supplies the SHA-1 OID that SignHash needs to build the signature
            // structure around the 20-byte hash.
            return privateKey.SignHash(hash, CryptoConfig.MapNameToOID("SHA1"));
        }
        //--------------------------------------------------------------
        private void cmbSin_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //--------------------------------------------------------------
        private void cmdRenovar_Click(object sender, EventArgs e)
        {
            // Selecting no certificate ends here without any message. The query carries only the
            // encrypted hashCert value and the lower-cased cmbSin id, and the probe and fallback
            // follow the pattern of cmdSolicitar_Click.
            X509Certificate2 cert = GetCertificateForRenew();
            if (cert == null)
            {
                return;
            }
            string valThumbprint = cert.Thumbprint;

            try
            {
                // The test signature must succeed before the thumbprint is sent, so a certificate
                // without a usable private key never reaches the renewal page.
                SignCertificate("Prueba1", cert);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al leer la clave privada: " + ex.Message);
                return;
            }

            // A thumbprint AB12 gives the plain string hashCert/'AB12' before encryption.
            string parametro = "hashCert/'" + valThumbprint + "'";
            string url;
            ClaseEncripta ce = new ClaseEncripta("<encryption-key>");
            string parametroEnc = ce.EncryptData(parametro);
            url = System.Web.HttpUtility.UrlEncode(parametroEnc);
            string query = "?parametro='" + url + "'&s=" + (cmbSin.SelectedValue.ToString()).ToLower();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "iexplore.exe";
            FormCarga frm = new FormCarga();
            frm.setMensaje("Conectando con el Servidor, por favor aguarde un instante...");
            frm.Show(this);
            frm.Refresh();

            string url2 = "";
            if (WebSiteIsAvailable("https://portal.example/frmRenovacionesDirectas.aspx"))
            {
                url2 = "https://portal.example/frmRenovacionesDirectas.aspx";
            }
            else
            {
                if (WebSiteIsAvailable("https://portal.example/frmRenovacionesDirectas.aspx"))
                {
                    url2 = "https://portal.example/frmRenovacionesDirectas.aspx";
                }
                else
                {
                    url2 = "https://portal2.example/login.aspx";
                }
            }
            frm.Cerrar();
            frm.Dispose();
            startInfo.Arguments = url2 + query;
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            System.Diagnostics.Process.Start(startInfo);
        }

        //--------------------------------------------------------------
        private X509Certificate2 GetCertificateForRenew()
        {
            // Same as GetCertificate, but with renewal prompts; null means the dialog was
            // cancelled.
            X509Store store1 = new X509Store("My", StoreLocation.CurrentUser);
            store1.Open(OpenFlags.ReadOnly);
            X509Certificate2 cert1 = null;
            X509Certificate2Collection collection1 = X509Certificate2UI.SelectFromCollection(store1.Certificates,
            "Seleccione el certificado para Renovar",
            "Seleccione el certificado para Renovar", X509SelectionFlag.SingleSelection);
            if (collection1.Count > 0)
            {
                cert1 = collection1[0];
            }
            store1.Close();

            return cert1;
        }

        private bool CheckSecurity()
        {
            //esta funcion va a verificar algunos aspectos de seguridad antes de realizar el proceso de instalación. Si alguno de estos no se pasa, deberia ser detenido el proceso de instalacion.
            //Ver: Sistema Operativo, Administrador de maquina, UAC para Win7

            //Veamos el S.O.
            string ver = Convert.ToString(Environment.OSVersion.Version);
            // Only the first character of the version string is tested. 5.1 gives 5 and sets
            // isSOok; 6.1 gives 6 and does not; 10.0 gives 1 and also sets it. This value is
            // returned only when the block below throws, because otherwise the administrator check
            // overwrites it.
            ver = ver.Substring(0, 1);
            bool isSOok = false;
            if (Convert.ToInt32(ver) < 6)
            {
                isSOok = true;
            }

            //seguimos con el UAC.
            try
            {
                // A non-elevated process gets a warning whose wording depends on whether the
                // machine reports a DNS domain name. The method then returns false, and
                // FormMain_Shown kills the process. Any exception in this block is swallowed and
                // the earlier version result stands.
                if (!IsRunningAsAdministrator())
                {
                    string dominio = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName; 
                    if ((dominio == null)||(dominio == ""))
                    {
                        MessageBox.Show("Sistema operativo no soportado o la aplicación no está corriendo con permisos de Administrador." +
                                " Los sistemas operativos soportados son Windows XP, Windows Vista, Windows 7, Wiwndows 8, Windows 8.1 y Windows 10", "Advertencia de Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("El equipo está corriendo con un usuario perteneciente a una red administrada. " +
                            "\r\nEsta aplicación se debe correr con un usuario local con permisos de administrador. " +
                            "\r\nAlerte al administrador del sistema.", "Advertencia de Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                    isSOok = false;
                }
                else isSOok = true;

            }
            catch (Exception)
            {
            }
            return isSOok;
        }
        //--------------------------------------------------------
        private void CreateFriendlyNames()
        {
            // An X509Store created with only a name opens the current user's store, read-write
            // here so that store.Add can be called. The finally closes it even when an exception
            // is rethrown.
            X509Store store = new X509Store("My");

            try
            {
                //Apertura del Store
                store.Open(OpenFlags.ReadWrite);
                //Inicializacion del enumerador
                X509Certificate2Enumerator en = store.Certificates.GetEnumerator();

                //Enumeracion de certificados en el store. Situaciones soportadas: 
                //  la 1era vez q se ejecuta la aplicación      
                //  Cuando se han renovado el certificado
                //  Instalaciones adicionales q no todas las VPN
                while (en.MoveNext())
                {
                    X509Certificate2 cert = en.Current;
                    if (!String.IsNullOrEmpty(cert.SubjectName.Name))
                    {
                        string CN = getCN(cert.Subject);
                       
                        if (!String.IsNullOrEmpty(cert.SubjectName.Name))
                        {
                            // For each certificate with a subject, every other certificate with a
                            // different serial number and the same CN is examined in a fresh
                            // enumeration of the store.
                            X509Certificate2Enumerator enOtros = store.Certificates.GetEnumerator();
                            while (enOtros.MoveNext())
                            {
                                X509Certificate2 certp = enOtros.Current;
                                
                                if (certp.SerialNumber != cert.SerialNumber)
                                {
                                    {
                                        if (!String.IsNullOrEmpty(certp.Subject))
                                        {
                                            if (!String.IsNullOrEmpty(certp.SubjectName.Name))
                                            {
                                                if (CN == getCN(certp.Subject))
                                                {
                                                    // When the two friendly names match, the other
                                                    // certificate gets its CN, a hyphen and its
                                                    // NotBefore date in short format as its friendly
                                                    // name, and store.Add is called with it. Two
                                                    // certificates for Test with equal names are thus
                                                    // told apart by their start dates.
                                                    if (cert.FriendlyName == certp.FriendlyName)
                                                    {
                                                        certp.FriendlyName = CN + " - " + certp.NotBefore.ToShortDateString();
                                                        store.Add(certp);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //Cerramos el store
                store.Close();
            }

        }

        /// <summary>
        /// Devuelve la parte CN de un nombre distinguido.
        /// </summary>
        /// <param name="dn">nombre distinguido a manipular</param>
        /// <returns>Devuelve la parte del CN.</returns>
        private string getCN(string dn)
        {
            // Returns the text after the first CN= up to the next comma, or to the end when no
            // comma follows, with double quotes removed. For CN=Test, O=Org, the start is 3 and
            // the comma is at 7, giving Test. With no CN=, IndexOf gives -1, so extraction starts
            // at index 2. A DN shorter than 2 characters throws.
            try
            {
                string CN = "";
                int IPosIni = 0;
                int IPosFin = 0;

                //busco la posicion de "CN="
                IPosIni = dn.IndexOf("CN=") + 3;
                //busco la siguiente coma a partir de la posicion de "CN="
                IPosFin = dn.IndexOfAny(",".ToCharArray(), IPosIni);
                //si no existe el valor, entonces .Count - 1
                if (!(IPosFin > -1))
                    IPosFin = dn.Length;

                //calculo el valor
                CN = dn.Substring(IPosIni, IPosFin - IPosIni);
                CN = CN.Replace("\"", "");
                return CN;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        private void HabilitaDrop()
        {
            // Reuses an open form whose Name is FormInstall, or creates one, then gives it focus.
            // Matching goes by the Name property, so it depends on that form setting Name to
            // FormInstall; if several match, the last one found is used.
            Form formInst = null;
            bool open = false;
            string nameFormInst = "FormInstall";

            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == nameFormInst)
                {
                    open = true;
                    formInst = f;
                }
            }
            if (!open)
            {
                formInst = new FormInstall();
                // A new form is placed against this window's right edge, with its bottom aligned
                // to this window's bottom.
                formInst.Left = DesktopLocation.X + Size.Width;
                formInst.Top = Top + Height - formInst.Height;
                formInst.Show();
            }

            formInst.Focus();
        }

        /// <summary>
        /// verifica la existencia de cambios de version en el sistema operativo
        /// </summary>
        /// <returns></returns>
        private static bool VerificarWindowsDiezExiste()
        {
            // Registry.GetValue returns the supplied empty default when ProductName is missing,
            // but returns null when the key itself is absent, in which case ToString throws. Any
            // product name containing Windows 10 counts as a match.
            bool ret = false;
            var productName = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "");

            if (productName.ToString().Contains("Windows 10"))
            {
                ret = true;
            }
            return ret;
        }

        private bool buscarCertificado(string publicKey, StoreName nombreStore)
        {
            // Returns true when some certificate in the named current-user store has exactly the
            // same hex public-key string as publicKey and also has a private key. The comparison
            // is ordinal, so publicKey must be in the form GetPublicKeyString returns.
            bool encontrado = false;

            X509Store store = new X509Store(nombreStore, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Enumerator en = store.Certificates.GetEnumerator();

            while (en.MoveNext())
            {
                X509Certificate2 cert = en.Current;
                if (publicKey == cert.GetPublicKeyString())
                    if (cert.HasPrivateKey)
                        encontrado = true;
            }

            store.Close();
            return encontrado;
        }

        private void btnBackups_Click(object sender, EventArgs e)
        {
            // FormPIN must return a non-empty password; that value becomes the PFX password for
            // every file exported below.
            FormPIN frm = new FormPIN();
            string PIN = "";
            frm.ShowDialog();
            if (frm.PW == string.Empty)
            {
                MessageBox.Show("Debe ingresar una clave para exportar todos los certificados personales, caso contrario, no se puede continuar", "ATENCION!!!");
                return;
            }
            else
            {
                PIN = frm.PW;
            }
            System.IO.DirectoryInfo carpetaRespaldo = null;

            try
            {
                // The folder is created on the desktop, with the year, month and day appended
                // without zero padding. CreateDirectory returns the existing folder if it is
                // already there, so a second backup that produces the same name writes into it,
                // and WriteAllBytes replaces files with the same name.
                carpetaRespaldo = System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "//Respaldo" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo generar la carpeta de respaldo, el problema fué: " + ex.Message);
                return;
            }

            StringBuilder builder = new StringBuilder();
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            Debug dbg = new Debug();
            dbg.Show();


            dbg.addLine("Examinando Certificados para Respaldo...");

            X509Certificate2Enumerator en = store.Certificates.GetEnumerator();
            bool error = false;


            // Only certificates with a private key are exported. Export throws for a key not
            // marked exportable; that is logged to the Debug window and recorded in error, and the
            // loop goes on with the next certificate.
            while (en.MoveNext())
            {
                X509Certificate2 cert = en.Current;
                dbg.Refresh();
                if (cert.HasPrivateKey)
                {
                    try
                    {
                        dbg.addLine("Exportando el certificado " + getCN(cert.Subject));




                        // The file name is the CN, a hyphen, the friendly name and .pfx; two
                        // certificates with the same CN and friendly name write to the same file.
                        string file = getCN(cert.Subject) + "-" +  cert.FriendlyName + ".pfx" ;

                        byte[] cbody = cert.Export(X509ContentType.Pfx, PIN);

                        System.IO.File.WriteAllBytes(carpetaRespaldo.FullName + "//" + file, cbody);

                        dbg.addLine("Certificado exportado.");
                    }
                    catch (Exception ex)
                    {
                        error = true;
                        dbg.addLine(ex.Message);
                    }
                }
                else
                {
                    dbg.addLine("El certificado " + getCN(cert.Subject) + "  no tiene clave privada asociada.");
                }
            }
            store.Close();


            //Procesar requests pendientes
            X509Store storeRequest = new X509Store("Request", StoreLocation.CurrentUser);
            // Pending requests from the Request store are exported the same way, with their own
            // password-protected files.
            storeRequest.Open(OpenFlags.ReadOnly);
            X509Certificate2Enumerator en2 = storeRequest.Certificates.GetEnumerator();

            while (en2.MoveNext())
            {
                X509Certificate2 certRequest = en2.Current;

                dbg.Refresh();

                if (certRequest.HasPrivateKey)
                {
                    try
                    {
                        dbg.addLine("Exportando solicitudes pendientes " + getCN(certRequest.Subject));

                        // The pkeys prefix sets request exports apart from exported certificates
                        // with the same CN and friendly name.
                        string file2 = "pkeys" + getCN(certRequest.Subject) + "-" + certRequest.FriendlyName + ".pfx";

                        byte[] cbody2 = certRequest.Export(X509ContentType.Pfx, PIN);

                        System.IO.File.WriteAllBytes(carpetaRespaldo.FullName + "//" + file2, cbody2);

                        dbg.addLine("Solicitud exportada.");
                    }
                    catch (Exception ex)
                    {
                        error = true;
                        dbg.addLine(ex.Message);
                    }
                }
                else
                {
                    dbg.addLine("La solicitud " + getCN(certRequest.Subject) + "  no tiene clave privada asociada.");
                }
            }
            storeRequest.Close();
            
            // setClose(true) is called on the log window before the summary boxes; when error is
            // set, an extra box asks the user to read the log first.
            dbg.setClose(true);

            if (error)
            {
                MessageBox.Show("Se encontraron algunos errores en la exportacion, revise el log antes de cerrarlo.", "Errores en la exportación.");
            }
            MessageBox.Show("El respaldo se generó en el Escritorio dentro de la carpeta Respaldo" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString(), "Finalización del proceso.");
        }

        private void btnInstalar_Click(object sender, EventArgs e)
        {
            HabilitaDrop();
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null check skips it and only
        /// the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, with BeginInit and SuspendLayout deferring layout
        /// until all properties are set. textBoxInfo, groupBox1, panel2, cmbSin and the portal
        /// buttons are created hidden, yet the code still reads and writes them. Handlers are
        /// attached here for Load, Shown and FormClosed and for the listed buttons, link and combo;
        /// btnAdd and btnClose get no Click handler in this method. Equal MinimumSize and
        /// MaximumSize fix the window size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.imgFlecha4 = new PictureBox();
            this.imgFlecha3 = new PictureBox();
            this.imgFlecha1 = new PictureBox();
            this.imgFlecha2 = new PictureBox();
            this.imgCheck4 = new PictureBox();
            this.label5 = new Label();
            this.imgCheck3 = new PictureBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.imgCheck1 = new PictureBox();
            this.label2 = new Label();
            this.imgCheck2 = new PictureBox();
            this.label1 = new Label();
            this.cmdRenovar = new Button();
            this.panel6 = new Panel();
            this.txtIE = new TextBox();
            this.label14 = new Label();
            this.panel5 = new Panel();
            this.txtSO = new TextBox();
            this.label13 = new Label();
            this.panel4 = new Panel();
            this.lnkSol = new LinkLabel();
            this.label12 = new Label();
            this.cmdProbarClaves = new Button();
            this.panel3 = new Panel();
            this.txtEquipo = new TextBox();
            this.label7 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.cmdSalir = new Button();
            this.cmdDescargar = new Button();
            this.cmdSolicitar = new Button();
            this.imgFlecha6 = new PictureBox();
            this.imgCheck6 = new PictureBox();
            this.label6 = new Label();
            this.textBoxInfo = new TextBox();
            this.groupBox1 = new GroupBox();
            this.txtAddress = new TextBox();
            this.groupBox2 = new GroupBox();
            this.radioButtonZone4 = new RadioButton();
            this.radioButtonZone2 = new RadioButton();
            this.radioButtonZone3 = new RadioButton();
            this.radioButtonZone1 = new RadioButton();
            this.radioButtonZone0 = new RadioButton();
            this.btnClose = new Button();
            this.btnAdd = new Button();
            this.lblSite = new Label();
            this.btnBackups = new Button();
            this.btnInstalar = new Button();
            this.panel2 = new Panel();
            this.txtUser = new TextBox();
            this.txtPass = new TextBox();
            this.panel1 = new Panel();
            this.cmbSin = new ComboBox();
            this.imgCheck5 = new PictureBox();
            this.imgFlecha5 = new PictureBox();
            this.imgCheck15 = new PictureBox();
            this.label11 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck2)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck6)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck15)).BeginInit();
            this.SuspendLayout();

            this.imgFlecha4.BackColor = Color.Transparent;
            this.imgFlecha4.Image = ZenleRa.Properties.Resources.flecha1;
            this.imgFlecha4.Location = new Point(73, 253);
            this.imgFlecha4.Name = "imgFlecha4";
            this.imgFlecha4.Size = new Size(20, 20);
            this.imgFlecha4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgFlecha4.TabIndex = 72;
            this.imgFlecha4.TabStop = false;
            this.imgFlecha4.Visible = false;

            this.imgFlecha3.BackColor = Color.Transparent;
            this.imgFlecha3.Image = ZenleRa.Properties.Resources.flecha1;
            this.imgFlecha3.Location = new Point(73, 226);
            this.imgFlecha3.Name = "imgFlecha3";
            this.imgFlecha3.Size = new Size(20, 20);
            this.imgFlecha3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgFlecha3.TabIndex = 71;
            this.imgFlecha3.TabStop = false;
            this.imgFlecha3.Visible = false;

            this.imgFlecha1.BackColor = Color.Transparent;
            this.imgFlecha1.Image = ZenleRa.Properties.Resources.flecha;
            this.imgFlecha1.Location = new Point(53, 128);
            this.imgFlecha1.Name = "imgFlecha1";
            this.imgFlecha1.Size = new Size(20, 20);
            this.imgFlecha1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgFlecha1.TabIndex = 70;
            this.imgFlecha1.TabStop = false;
            this.imgFlecha1.Visible = false;

            this.imgFlecha2.BackColor = Color.Transparent;
            this.imgFlecha2.Image = ZenleRa.Properties.Resources.flecha1;
            this.imgFlecha2.Location = new Point(53, 164);
            this.imgFlecha2.Name = "imgFlecha2";
            this.imgFlecha2.Size = new Size(20, 20);
            this.imgFlecha2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgFlecha2.TabIndex = 69;
            this.imgFlecha2.TabStop = false;
            this.imgFlecha2.Visible = false;

            this.imgCheck4.BackColor = Color.Transparent;
            this.imgCheck4.Image = ZenleRa.Properties.Resources.eliminar;
            this.imgCheck4.Location = new Point(102, 257);
            this.imgCheck4.Name = "imgCheck4";
            this.imgCheck4.Size = new Size(13, 16);
            this.imgCheck4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgCheck4.TabIndex = 68;
            this.imgCheck4.TabStop = false;
            this.imgCheck4.Visible = false;

            this.label5.BackColor = Color.FromArgb(79, 66, 89);
            this.label5.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(121, 254);
            this.label5.Name = "label5";
            this.label5.Size = new Size(260, 20);
            this.label5.TabIndex = 67;
            this.label5.Text = "Certificados Intermedios de Firma Digital Provincial";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;

            this.imgCheck3.BackColor = Color.Transparent;
            this.imgCheck3.Image = ZenleRa.Properties.Resources.eliminar;
            this.imgCheck3.Location = new Point(102, 228);
            this.imgCheck3.Name = "imgCheck3";
            this.imgCheck3.Size = new Size(13, 16);
            this.imgCheck3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgCheck3.TabIndex = 66;
            this.imgCheck3.TabStop = false;
            this.imgCheck3.Visible = false;

            this.label4.BackColor = Color.FromArgb(79, 66, 89);
            this.label4.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(121, 226);
            this.label4.Name = "label4";
            this.label4.Size = new Size(260, 20);
            this.label4.TabIndex = 65;
            this.label4.Text = "Certificado Raiz de Firma Digital Provincial";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;

            this.label3.BackColor = Color.FromArgb(79, 66, 89);
            this.label3.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(105, 195);
            this.label3.Name = "label3";
            this.label3.Size = new Size(276, 20);
            this.label3.TabIndex = 64;
            this.label3.Text = "   Instalando Certificados necesarios de VELRILOR";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;

            this.imgCheck1.BackColor = Color.Transparent;
            this.imgCheck1.Image = ZenleRa.Properties.Resources.eliminar;
            this.imgCheck1.Location = new Point(82, 131);
            this.imgCheck1.Name = "imgCheck1";
            this.imgCheck1.Size = new Size(13, 16);
            this.imgCheck1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgCheck1.TabIndex = 63;
            this.imgCheck1.TabStop = false;
            this.imgCheck1.Visible = false;

            this.label2.BackColor = Color.FromArgb(79, 66, 89);
            this.label2.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(105, 130);
            this.label2.Name = "label2";
            this.label2.Size = new Size(276, 20);
            this.label2.TabIndex = 62;
            this.label2.Text = "   Configurando la Seguridad de Internet Explorer";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;

            this.imgCheck2.BackColor = Color.Transparent;
            this.imgCheck2.Image = ZenleRa.Properties.Resources.eliminar;
            this.imgCheck2.Location = new Point(82, 166);
            this.imgCheck2.Name = "imgCheck2";
            this.imgCheck2.Size = new Size(13, 16);
            this.imgCheck2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgCheck2.TabIndex = 61;
            this.imgCheck2.TabStop = false;
            this.imgCheck2.Visible = false;

            this.label1.BackColor = Color.FromArgb(79, 66, 89);
            this.label1.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(105, 164);
            this.label1.Name = "label1";
            this.label1.Size = new Size(276, 20);
            this.label1.TabIndex = 60;
            this.label1.Text = "   Agregando direcciones a Sitios de Confianza";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;

            this.cmdRenovar.BackColor = Color.FromArgb(95, 207, 255);
            this.cmdRenovar.FlatStyle = FlatStyle.Flat;
            this.cmdRenovar.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdRenovar.ForeColor = Color.White;
            this.cmdRenovar.Location = new Point(414, 756);
            this.cmdRenovar.Name = "cmdRenovar";
            this.cmdRenovar.Size = new Size(279, 23);
            this.cmdRenovar.TabIndex = 5;
            this.cmdRenovar.Text = "Renovar Certificado";
            this.cmdRenovar.UseVisualStyleBackColor = false;
            this.cmdRenovar.Visible = false;
            this.cmdRenovar.Click += new EventHandler(this.cmdRenovar_Click);

            this.panel6.Controls.Add(this.txtIE);
            this.panel6.Location = new Point(241, 472);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(141, 20);
            this.panel6.TabIndex = 87;

            this.txtIE.BorderStyle = BorderStyle.None;
            this.txtIE.Location = new Point(3, 4);
            this.txtIE.Name = "txtIE";
            this.txtIE.ReadOnly = true;
            this.txtIE.Size = new Size(133, 13);
            this.txtIE.TabIndex = 0;

            this.label14.BackColor = Color.FromArgb(90, 35, 130);
            this.label14.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label14.ForeColor = Color.White;
            this.label14.Location = new Point(104, 472);
            this.label14.Name = "label14";
            this.label14.Size = new Size(130, 20);
            this.label14.TabIndex = 86;
            this.label14.Text = "Internet Explorer:";
            this.label14.TextAlign = ContentAlignment.MiddleRight;

            this.panel5.Controls.Add(this.txtSO);
            this.panel5.Location = new Point(241, 446);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(141, 20);
            this.panel5.TabIndex = 85;

            this.txtSO.BorderStyle = BorderStyle.None;
            this.txtSO.Location = new Point(3, 4);
            this.txtSO.Name = "txtSO";
            this.txtSO.ReadOnly = true;
            this.txtSO.Size = new Size(133, 13);
            this.txtSO.TabIndex = 0;

            this.label13.BackColor = Color.FromArgb(90, 35, 130);
            this.label13.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label13.ForeColor = Color.White;
            this.label13.Location = new Point(104, 446);
            this.label13.Name = "label13";
            this.label13.Size = new Size(130, 20);
            this.label13.TabIndex = 84;
            this.label13.Text = "Sistema Operativo::";
            this.label13.TextAlign = ContentAlignment.MiddleRight;

            this.panel4.BackColor = Color.FromArgb(90, 35, 130);
            this.panel4.Controls.Add(this.lnkSol);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Font = new Font("Calibri", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel4.ForeColor = Color.White;
            this.panel4.Location = new Point(105, 500);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(278, 20);
            this.panel4.TabIndex = 83;

            this.lnkSol.Font = new Font("Calibri", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.lnkSol.LinkColor = Color.White;
            this.lnkSol.Location = new Point(202, 3);
            this.lnkSol.Name = "lnkSol";
            this.lnkSol.Size = new Size(60, 15);
            this.lnkSol.TabIndex = 1;
            this.lnkSol.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSol_LinkClicked);

            this.label12.AutoSize = true;
            this.label12.BackColor = Color.FromArgb(90, 35, 130);
            this.label12.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label12.Location = new Point(32, 3);
            this.label12.Name = "label12";
            this.label12.Size = new Size(164, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Requerimientos Pendientes:";

            this.cmdProbarClaves.BackColor = Color.FromArgb(49, 176, 213);
            this.cmdProbarClaves.Cursor = Cursors.Hand;
            this.cmdProbarClaves.FlatStyle = FlatStyle.Flat;
            this.cmdProbarClaves.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdProbarClaves.ForeColor = Color.White;
            this.cmdProbarClaves.Location = new Point(102, 352);
            this.cmdProbarClaves.Name = "cmdProbarClaves";
            this.cmdProbarClaves.Size = new Size(279, 23);
            this.cmdProbarClaves.TabIndex = 6;
            this.cmdProbarClaves.Text = "Comprobar Certificados";
            this.cmdProbarClaves.UseVisualStyleBackColor = false;
            this.cmdProbarClaves.Click += new EventHandler(this.cmdProbarClaves_Click);

            this.panel3.Controls.Add(this.txtEquipo);
            this.panel3.Location = new Point(242, 420);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(141, 20);
            this.panel3.TabIndex = 81;

            this.txtEquipo.BorderStyle = BorderStyle.None;
            this.txtEquipo.Location = new Point(3, 4);
            this.txtEquipo.Name = "txtEquipo";
            this.txtEquipo.ReadOnly = true;
            this.txtEquipo.Size = new Size(133, 13);
            this.txtEquipo.TabIndex = 0;

            this.label7.BackColor = Color.FromArgb(90, 35, 130);
            this.label7.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(105, 420);
            this.label7.Name = "label7";
            this.label7.Size = new Size(130, 20);
            this.label7.TabIndex = 80;
            this.label7.Text = "Nombre del Equipo:";
            this.label7.TextAlign = ContentAlignment.MiddleRight;

            this.label10.BackColor = Color.FromArgb(204, 204, 204);
            this.label10.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(417, 698);
            this.label10.Name = "label10";
            this.label10.Size = new Size(130, 20);
            this.label10.TabIndex = 77;
            this.label10.Text = "Organización:";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            this.label10.Visible = false;

            this.label9.BackColor = Color.FromArgb(204, 204, 204);
            this.label9.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(417, 670);
            this.label9.Name = "label9";
            this.label9.Size = new Size(130, 20);
            this.label9.TabIndex = 76;
            this.label9.Text = "Contraseña:";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            this.label9.Visible = false;

            this.label8.BackColor = Color.FromArgb(204, 204, 204);
            this.label8.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(434, 652);
            this.label8.Name = "label8";
            this.label8.Size = new Size(130, 20);
            this.label8.TabIndex = 75;
            this.label8.Text = "Usuario:";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            this.label8.Visible = false;

            this.cmdSalir.BackColor = Color.FromArgb(49, 176, 213);
            this.cmdSalir.Cursor = Cursors.Hand;
            this.cmdSalir.FlatStyle = FlatStyle.Flat;
            this.cmdSalir.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdSalir.ForeColor = Color.White;
            this.cmdSalir.Location = new Point(102, 543);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new Size(281, 25);
            this.cmdSalir.TabIndex = 71;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseVisualStyleBackColor = false;
            this.cmdSalir.Click += new EventHandler(this.cmdExit_Click);

            this.cmdDescargar.BackColor = Color.FromArgb(178, 178, 178);
            this.cmdDescargar.FlatStyle = FlatStyle.Flat;
            this.cmdDescargar.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdDescargar.ForeColor = Color.White;
            this.cmdDescargar.Location = new Point(555, 727);
            this.cmdDescargar.Name = "cmdDescargar";
            this.cmdDescargar.Size = new Size(141, 23);
            this.cmdDescargar.TabIndex = 4;
            this.cmdDescargar.Text = "Descargar";
            this.cmdDescargar.UseVisualStyleBackColor = false;
            this.cmdDescargar.Visible = false;
            this.cmdDescargar.Click += new EventHandler(this.cmdDescargar_Click);

            this.cmdSolicitar.BackColor = Color.FromArgb(178, 178, 178);
            this.cmdSolicitar.FlatStyle = FlatStyle.Flat;
            this.cmdSolicitar.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdSolicitar.ForeColor = Color.White;
            this.cmdSolicitar.Location = new Point(414, 727);
            this.cmdSolicitar.Name = "cmdSolicitar";
            this.cmdSolicitar.Size = new Size(131, 23);
            this.cmdSolicitar.TabIndex = 3;
            this.cmdSolicitar.Text = "Solicitar";
            this.cmdSolicitar.UseVisualStyleBackColor = false;
            this.cmdSolicitar.Visible = false;
            this.cmdSolicitar.Click += new EventHandler(this.cmdSolicitar_Click);

            this.imgFlecha6.BackColor = Color.Transparent;
            this.imgFlecha6.Image = ZenleRa.Properties.Resources.flecha1;
            this.imgFlecha6.Location = new Point(12, 651);
            this.imgFlecha6.Name = "imgFlecha6";
            this.imgFlecha6.Size = new Size(20, 20);
            this.imgFlecha6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgFlecha6.TabIndex = 74;
            this.imgFlecha6.TabStop = false;
            this.imgFlecha6.Visible = false;

            this.imgCheck6.BackColor = Color.Transparent;
            this.imgCheck6.Image = ZenleRa.Properties.Resources.eliminar;
            this.imgCheck6.Location = new Point(41, 653);
            this.imgCheck6.Name = "imgCheck6";
            this.imgCheck6.Size = new Size(13, 16);
            this.imgCheck6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgCheck6.TabIndex = 73;
            this.imgCheck6.TabStop = false;
            this.imgCheck6.Visible = false;

            this.label6.BackColor = Color.FromArgb(122, 209, 235);
            this.label6.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(72, 652);
            this.label6.Name = "label6";
            this.label6.Size = new Size(309, 20);
            this.label6.TabIndex = 72;
            this.label6.Text = "   Solicitar y Descargar Certificado";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            this.label6.Visible = false;

            this.textBoxInfo.Location = new Point(647, 629);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ScrollBars = ScrollBars.Vertical;
            this.textBoxInfo.Size = new Size(46, 33);
            this.textBoxInfo.TabIndex = 68;
            this.textBoxInfo.Visible = false;

            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.lblSite);
            this.groupBox1.Location = new Point(30, 652);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(36, 19);
            this.groupBox1.TabIndex = 66;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;

            this.txtAddress.Location = new Point(30, 35);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(328, 20);
            this.txtAddress.TabIndex = 9;

            this.groupBox2.Controls.Add(this.radioButtonZone4);
            this.groupBox2.Controls.Add(this.radioButtonZone2);
            this.groupBox2.Controls.Add(this.radioButtonZone3);
            this.groupBox2.Controls.Add(this.radioButtonZone1);
            this.groupBox2.Controls.Add(this.radioButtonZone0);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox2.Location = new Point(30, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(160, 144);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Zona:";

            this.radioButtonZone4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButtonZone4.Location = new Point(16, 112);
            this.radioButtonZone4.Name = "radioButtonZone4";
            this.radioButtonZone4.Size = new Size(104, 24);
            this.radioButtonZone4.TabIndex = 4;
            this.radioButtonZone4.Tag = "";
            this.radioButtonZone4.Text = "Restringida";

            this.radioButtonZone2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButtonZone2.Location = new Point(16, 64);
            this.radioButtonZone2.Name = "radioButtonZone2";
            this.radioButtonZone2.Size = new Size(104, 24);
            this.radioButtonZone2.TabIndex = 3;
            this.radioButtonZone2.Text = "De confianza";

            this.radioButtonZone3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButtonZone3.Location = new Point(16, 88);
            this.radioButtonZone3.Name = "radioButtonZone3";
            this.radioButtonZone3.Size = new Size(104, 24);
            this.radioButtonZone3.TabIndex = 2;
            this.radioButtonZone3.Tag = "";
            this.radioButtonZone3.Text = "Internet";

            this.radioButtonZone1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButtonZone1.Location = new Point(16, 40);
            this.radioButtonZone1.Name = "radioButtonZone1";
            this.radioButtonZone1.Size = new Size(104, 24);
            this.radioButtonZone1.TabIndex = 1;
            this.radioButtonZone1.Text = "Intranet";

            this.radioButtonZone0.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButtonZone0.Location = new Point(16, 16);
            this.radioButtonZone0.Name = "radioButtonZone0";
            this.radioButtonZone0.Size = new Size(104, 24);
            this.radioButtonZone0.TabIndex = 0;
            this.radioButtonZone0.Text = "PC";

            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(232, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Cerrar";

            this.btnAdd.DialogResult = DialogResult.OK;
            this.btnAdd.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAdd.Location = new Point(147, 230);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "Agregar";

            this.lblSite.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSite.Location = new Point(27, 16);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new Size(165, 16);
            this.lblSite.TabIndex = 10;
            this.lblSite.Text = "Archivo con direcciones:";

            this.btnBackups.BackColor = Color.FromArgb(208, 102, 16);
            this.btnBackups.FlatStyle = FlatStyle.Flat;
            this.btnBackups.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnBackups.ForeColor = Color.White;
            this.btnBackups.Location = new Point(294, 652);
            this.btnBackups.Name = "btnBackups";
            this.btnBackups.Size = new Size(153, 29);
            this.btnBackups.TabIndex = 91;
            this.btnBackups.Text = "Respaldar Certificados";
            this.btnBackups.UseVisualStyleBackColor = false;
            this.btnBackups.Visible = false;
            this.btnBackups.Click += new EventHandler(this.btnBackups_Click);

            this.btnInstalar.BackColor = Color.FromArgb(49, 176, 213);
            this.btnInstalar.Cursor = Cursors.Hand;
            this.btnInstalar.FlatStyle = FlatStyle.Flat;
            this.btnInstalar.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnInstalar.ForeColor = Color.White;
            this.btnInstalar.Location = new Point(102, 380);
            this.btnInstalar.Name = "btnInstalar";
            this.btnInstalar.Size = new Size(279, 23);
            this.btnInstalar.TabIndex = 92;
            this.btnInstalar.Text = "Instalar Certificados";
            this.btnInstalar.UseVisualStyleBackColor = false;
            this.btnInstalar.Click += new EventHandler(this.btnInstalar_Click);

            this.panel2.Controls.Add(this.txtUser);
            this.panel2.Controls.Add(this.txtPass);
            this.panel2.Location = new Point(556, 670);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(141, 20);
            this.panel2.TabIndex = 79;
            this.panel2.Visible = false;

            this.txtUser.BorderStyle = BorderStyle.None;
            this.txtUser.Location = new Point(85, 3);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(137, 13);
            this.txtUser.TabIndex = 0;

            this.txtPass.BorderStyle = BorderStyle.None;
            this.txtPass.Location = new Point(1, 3);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new Size(136, 13);
            this.txtPass.TabIndex = 0;

            this.panel1.Location = new Point(585, 665);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(141, 22);
            this.panel1.TabIndex = 78;
            this.panel1.Visible = false;

            this.cmbSin.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbSin.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSin.FlatStyle = FlatStyle.Flat;
            this.cmbSin.FormattingEnabled = true;
            this.cmbSin.Location = new Point(556, 697);
            this.cmbSin.Name = "cmbSin";
            this.cmbSin.Size = new Size(141, 21);
            this.cmbSin.TabIndex = 2;
            this.cmbSin.Visible = false;
            this.cmbSin.SelectedIndexChanged += new EventHandler(this.cmbSin_SelectedIndexChanged);

            this.imgCheck5.BackColor = Color.Transparent;
            this.imgCheck5.Image = ZenleRa.Properties.Resources.eliminar;
            this.imgCheck5.Location = new Point(80, 195);
            this.imgCheck5.Name = "imgCheck5";
            this.imgCheck5.Size = new Size(13, 16);
            this.imgCheck5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgCheck5.TabIndex = 93;
            this.imgCheck5.TabStop = false;
            this.imgCheck5.Visible = false;

            this.imgFlecha5.BackColor = Color.Transparent;
            this.imgFlecha5.Image = ZenleRa.Properties.Resources.flecha1;
            this.imgFlecha5.Location = new Point(51, 287);
            this.imgFlecha5.Name = "imgFlecha5";
            this.imgFlecha5.Size = new Size(20, 20);
            this.imgFlecha5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgFlecha5.TabIndex = 96;
            this.imgFlecha5.TabStop = false;
            this.imgFlecha5.Visible = false;

            this.imgCheck15.BackColor = Color.Transparent;
            this.imgCheck15.Image = ZenleRa.Properties.Resources.eliminar;
            this.imgCheck15.Location = new Point(80, 291);
            this.imgCheck15.Name = "imgCheck15";
            this.imgCheck15.Size = new Size(13, 16);
            this.imgCheck15.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgCheck15.TabIndex = 95;
            this.imgCheck15.TabStop = false;
            this.imgCheck15.Visible = false;

            this.label11.BackColor = Color.FromArgb(79, 66, 89);
            this.label11.Font = new Font("Calibri", 13F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(103, 287);
            this.label11.Name = "label11";
            this.label11.Size = new Size(276, 20);
            this.label11.TabIndex = 94;
            this.label11.Text = "                 Verificar instalacion CAPICOM ";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(500, 652);
            this.Controls.Add(this.imgFlecha5);
            this.Controls.Add(this.imgCheck15);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.imgCheck5);
            this.Controls.Add(this.btnInstalar);
            this.Controls.Add(this.btnBackups);
            this.Controls.Add(this.cmdRenovar);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.imgFlecha4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.imgFlecha3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.imgFlecha1);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.imgFlecha2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.imgCheck4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.imgCheck3);
            this.Controls.Add(this.imgCheck6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.imgCheck1);
            this.Controls.Add(this.imgFlecha6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdProbarClaves);
            this.Controls.Add(this.imgCheck2);
            this.Controls.Add(this.cmdSolicitar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.cmdDescargar);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbSin);
            this.Controls.Add(this.label10);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(516, 690);
            this.MinimumSize = new Size(516, 690);
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Config VELRILOR 3.0 vHomologación";
            this.FormClosed += new FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new EventHandler(this.FormMain_Load);
            this.Shown += new EventHandler(this.FormMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck2)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck6)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlecha5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheck15)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays null because InitializeComponent adds no components to a container; Dispose checks
        /// for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ServiceProcess.ServiceController serviceController1;
        private PictureBox imgFlecha4;
        private PictureBox imgFlecha3;
        private PictureBox imgFlecha1;
        private PictureBox imgFlecha2;
        private PictureBox imgCheck4;
        private Label label5;
        private PictureBox imgCheck3;
        private Label label4;
        private Label label3;
        private PictureBox imgCheck1;
        private Label label2;
        private PictureBox imgCheck2;
        private Label label1;
        private Panel panel6;
        private TextBox txtIE;
        private Label label14;
        private Panel panel5;
        private TextBox txtSO;
        private Label label13;
        private Panel panel4;
        private LinkLabel lnkSol;
        private Label label12;
        private Button cmdProbarClaves;
        private Panel panel3;
        private TextBox txtEquipo;
        private Label label7;
        private Label label10;
        private Label label9;
        private Label label8;
        private Button cmdSalir;
        private Button cmdDescargar;
        private Button cmdSolicitar;
        private PictureBox imgFlecha6;
        private PictureBox imgCheck6;
        private Label label6;
        private TextBox textBoxInfo;
        private GroupBox groupBox1;
        private TextBox txtAddress;
        private GroupBox groupBox2;
        private RadioButton radioButtonZone4;
        private RadioButton radioButtonZone2;
        private RadioButton radioButtonZone3;
        private RadioButton radioButtonZone1;
        private RadioButton radioButtonZone0;
        private Button btnClose;
        private Button btnAdd;
        private Label lblSite;
        private Button cmdRenovar;
        private Button btnBackups;
        private Button btnInstalar;
        private Panel panel2;
        private TextBox txtUser;
        private TextBox txtPass;
        private Panel panel1;
        private ComboBox cmbSin;
        private PictureBox imgCheck5;
        private PictureBox imgFlecha5;
        private PictureBox imgCheck15;
        private Label label11;
    }
}
