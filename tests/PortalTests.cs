/*
 * These tests run the handlers behind the renew, request, download and backup buttons, each as its
 * click would. Launching a browser makes the launched program write the requested address to the
 * file named by `IEXPLORE_LOG`. `DireccionAbierta` polls for that file and reads the address back.
 * The expected query parameter is rebuilt with the same `ClaseEncripta` key and
 * `HttpUtility.UrlEncode`. Backup tests answer the PIN form and capture the log form through the
 * predicate built by `Respaldo`, then inspect the desktop folder and the exported file.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Valmevel.ActiveX.SettingUp.UrlZoneMap;
using Xunit;

namespace ZenleRa.Tests
{
    /// <summary>The hidden handlers: Renovar, Solicitar and Respaldar Certificados, run as their clicks would run them.</summary>
    public class PortalTests
    {
        /// <summary>
        /// Read once for the class. Each test waits on this file and clears it as needed.
        /// </summary>
        static readonly string Navegador = Environment.GetEnvironmentVariable("IEXPLORE_LOG");

        public PortalTests()
        {
            Ayuda.Limpiar();
        }

        /// <summary>The address that the Internet Explorer stand-in was asked to open, once it has written it.</summary>
        static string DireccionAbierta()
        {
            // Polls up to 50 times at 100 ms, about five seconds. If the file never appears,
            // `ReadAllText` throws and the test fails.
            for (int i = 0; i < 50 && !File.Exists(Navegador); i++)
                Thread.Sleep(100);
            // Trim drops the line break written after the address.
            return File.ReadAllText(Navegador).Trim();
        }

        [Fact]
        public void RenovarAbreElPortalConElHashCifradoDelCertificado()
        {
            // `Agregar` returns the stored certificate, whose `Thumbprint` builds the expected
            // parameter.
            X509Certificate2 cert = Ayuda.Agregar(Ayuda.Certificado("Juan Perez", true), "My");
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos(Ayuda.Elegir("Juan Perez")))
            {
                Ayuda.Llamar(f, "FormMain_Load", f, EventArgs.Empty);
                Ayuda.Llamar(f, "cmdRenovar_Click", f, EventArgs.Empty);

                // The plain text is `hashCert/'<thumbprint>'`. It is encrypted and then
                // URL-encoded, so characters such as "+", "/" and "=" in the cipher text arrive
                // escaped.
                string parametro = HttpUtility.UrlEncode(new ClaseEncripta("<encryption-key>").EncryptData("hashCert/'" + cert.Thumbprint + "'"));
                Assert.Equal("https://portal2.example/login.aspx?parametro=" + parametro + "&s=1", DireccionAbierta());
                Assert.Empty(d.Cajas);
            }
        }

        [Fact]
        public void SolicitarSinUsuarioSeDetiene()
        {
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos { Respuesta = "No" })
            {
                Ayuda.Llamar(f, "cmdSolicitar_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "Certificado Clase A|Si usted posee un Certificado Clase A haga click en SI.", "|Debe ingresar el Nombre de Usuario para continuar" }, d.Cajas);
                Assert.False(File.Exists(Navegador));
            }
        }

        [Fact]
        public void SolicitarConClaseAYSinCertificadoElegidoPideElegirUno()
        {
            Ayuda.Agregar(Ayuda.Certificado("Juan Perez", false), "My");
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos(Ayuda.Elegir(null)) { Respuesta = "Yes" })
            {
                Ayuda.Llamar(f, "cmdSolicitar_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "Certificado Clase A|Si usted posee un Certificado Clase A haga click en SI.", "ALERTA|Debe seleccionar un certificado", "|Debe ingresar el Nombre de Usuario para continuar" }, d.Cajas);
            }
        }

        [Fact]
        public void SolicitarYDescargarEnvianLasCredencialesSoloPorHttps()
        {
            ClaseEncripta ce = new ClaseEncripta("<encryption-key>");
            // Each case holds a handler, its page, and the text appended after the credentials.
            // Solicitar adds an empty `Hash`, since no certificate was chosen.
            foreach (string[] caso in new[] { new[] { "cmdSolicitar_Click", "login.aspx", ",Hash/''" }, new[] { "cmdDescargar_Click", "Login.aspx", "" } })
            {
                // Removing the file makes the poll wait for this case's address instead of reading
                // the previous one.
                File.Delete(Navegador);
                using (FormMain f = new FormMain())
                using (Dialogos d = new Dialogos(s => s is FormInstall) { Respuesta = "No" })
                {
                    Ayuda.Llamar(f, "FormMain_Load", f, EventArgs.Empty);
                    Ayuda.Campo<TextBox>(f, "txtUser").Text = "juan";
                    Ayuda.Campo<TextBox>(f, "txtPass").Text = "secreta";
                    Ayuda.Llamar(f, caso[0], f, EventArgs.Empty);

                    string parametro = HttpUtility.UrlEncode(ce.EncryptData("Usuario/'juan',Clave/'secreta'" + caso[2]));
                    Assert.Equal("https://portal2.example/" + caso[1] + "?parametro=" + parametro + "&s=1", DireccionAbierta());
                }
                // Closes any install forms the handlers left open so they do not reach the next
                // case.
                foreach (FormInstall abierto in Application.OpenForms.OfType<FormInstall>().ToList())
                    abierto.Close();
            }
        }

        /// <summary>
        /// Builds a dialog handler. `Debug` forms are passed to `log`, and a `FormPIN` gets `pin`
        /// typed and "Aceptar" clicked. It returns true only for those two form types.
        /// </summary>
        static Func<Form, bool> Respaldo(string pin, Action<Debug> log)
        {
            return f =>
            {
                if (f is Debug)
                    log((Debug)f);
                else if (f is FormPIN)
                {
                    Ayuda.Controles(f).OfType<TextBox>().Single().Text = pin;
                    Ayuda.Boton(f, "Aceptar").PerformClick();
                }
                return f is Debug || f is FormPIN;
            };
        }

        static string[] Respaldos()
        {
            string escritorio = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Backup folders are found by the "Respaldo" prefix on the desktop. A missing desktop
            // yields an empty array rather than an exception.
            return Directory.Exists(escritorio) ? Directory.GetDirectories(escritorio, "Respaldo*") : new string[0];
        }

        [Fact]
        public void RespaldarSinClaveAvisaYNoExporta()
        {
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos(Respaldo("", null)))
            {
                Ayuda.Llamar(f, "btnBackups_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "ATENCION!!!|Debe ingresar una clave para exportar todos los certificados personales, caso contrario, no se puede continuar" }, d.Cajas);
                // An empty PIN must leave no backup folder behind.
                Assert.Empty(Respaldos());
            }
        }

        [Fact]
        public void RespaldarExportaCadaCertificadoConClaveProtegidoPorLaClave()
        {
            // Only the keyed certificate should be exported, and the keyless one should be
            // reported in the log.
            Ayuda.Agregar(Ayuda.Certificado("Juan Perez", true), "My");
            Ayuda.Agregar(Ayuda.Certificado("Ana Gomez", false), "My");
            Debug log = null;
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos(Respaldo("1234", l => log = l)))
            {
                Ayuda.Llamar(f, "btnBackups_Click", f, EventArgs.Empty);

                Assert.StartsWith("Finalización del proceso.|El respaldo se generó en el Escritorio", d.Todo);
                // `Single` twice asserts exactly one backup folder containing exactly one file.
                string pfx = Directory.GetFiles(Respaldos().Single()).Single();
                // Opening the file with "1234" shows it is protected by the entered PIN and still
                // holds the private key.
                X509Certificate2 copia = new X509Certificate2(pfx, "1234");
                Assert.Equal("CN=Juan Perez", copia.Subject);
                Assert.True(copia.HasPrivateKey);
                // The expected log line has two spaces after the name.
                Assert.Contains("El certificado Ana Gomez  no tiene clave privada asociada.", Ayuda.Controles(log).OfType<TextBox>().Single().Text);
                log.Close();
                Assert.True(log.IsDisposed);
            }
        }
    }
}
