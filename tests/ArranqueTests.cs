/*
 * Tests FormMain's start-up steps one at a time, calling its private methods by reflection and
 * reading its private controls. Before each test the registry and certificate stores are emptied.
 * A Dialogos instance answers and records every message box, so a test can require that none
 * appeared or can check one box's caption and text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Valmevel.ActiveX.SettingUp.UrlZoneMap;
using Xunit;

namespace ZenleRa.Tests
{
    /// <summary>The start-up sequence (FormMain_Shown), step by step through FormMain's own methods.</summary>
    public class ArranqueTests
    {
        public ArranqueTests()
        {
            // xUnit creates a new instance for each test, so Limpiar runs before every test and
            // each one starts from an empty registry and empty stores.
            Ayuda.Limpiar();
        }

        static int Flags()
        {
            // Reads the Flags DWORD of zone 2; if the key is missing, OpenSubKey gives null and
            // this throws.
            return (int)Registry.CurrentUser.OpenSubKey(Ayuda.Zona2).GetValue("Flags");
        }

        [Fact]
        public void FormMainDesmarcaYMarcaHttpsEnLaZonaDeConfianza()
        {
            Registry.CurrentUser.CreateSubKey(Ayuda.Zona2).SetValue("Flags", 71, RegistryValueKind.DWord);
            using (FormMain f = new FormMain())
            {
                Assert.True(f.SetHttpsIeZone(false, 2));
                // 71 is 0x47; turning the setting off is expected to clear only the 0x04 bit (71 -
                // 4 = 67), and turning it on is expected to set that bit again.
                Assert.Equal(67, Flags());
                Assert.True(f.SetHttpsIeZone(true, 2));
                Assert.Equal(71, Flags());
            }
        }

        [Fact]
        public void ConfiguraLaSeguridadDeLaZonaSoloSiExisteSuClave()
        {
            using (FormMain f = new FormMain())
            {
                // Without the zone 2 key the call must return false and report the failure in
                // textBoxInfo.
                Assert.False(f.SetTrustedZoneAccions(2));
                Assert.Contains("No se pudo configurar Seguridad", Ayuda.Campo<TextBox>(f, "textBoxInfo").Text);

                // An empty key is enough for the second call to succeed; it is then expected to
                // write the listed action values and SyncMode5 one level up.
                Registry.CurrentUser.CreateSubKey(Ayuda.Zona2).Close();
                Assert.True(f.SetTrustedZoneAccions(2));
                RegistryKey zona = Registry.CurrentUser.OpenSubKey(Ayuda.Zona2);
                Assert.Equal(0, zona.GetValue("1001"));
                Assert.Equal(3, zona.GetValue("1809"));
                Assert.Equal(0x30000, zona.GetValue("1C00"));
                Assert.Equal(0, zona.GetValue("270D"));
                Assert.Equal(3, Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings").GetValue("SyncMode5"));
            }
        }

        [Fact]
        public void AgregaCadaDireccionDelArchivoALaZonaDeConfianza()
        {
            string urls = Path.Combine(Ayuda.Home, "urls.txt");
            // The blank line between the two addresses must be skipped, so only two mappings are
            // expected, each written as zone, tab, address.
            File.WriteAllText(urls, "https://uno.example\n\nhttp://dos.example\n");
            Registry.CurrentUser.CreateSubKey(Ayuda.Zona2).Close();
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos())
            {
                Ayuda.Campo<TextBox>(f, "txtAddress").Text = urls;
                Ayuda.Llamar(f, "addUrls");

                Assert.Empty(d.Cajas);
                Assert.Equal(new[] { "2\thttps://uno.example", "2\thttp://dos.example" }, File.ReadAllLines(Environment.GetEnvironmentVariable("ZONEMAP_FILE")));
                string info = Ayuda.Campo<TextBox>(f, "textBoxInfo").Text;
                // The success list is expected in reverse file order (dos before uno), with a CRLF
                // after each address; the failure list that follows is empty.
                Assert.Contains("Urls agregadas satisfactoriamente: \r\nhttp://dos.example\r\nhttps://uno.example\r\n", info);
                Assert.EndsWith("Urls que no pudieron ser agregadas: \r\n\r\n", info);
            }
        }

        [Fact]
        public void InstalaLosCertificadosDeCadaCarpetaEnSuAlmacen()
        {
            // The folder is deleted first so that a Certificados tree left by an earlier run
            // cannot add certificates.
            string carpeta = Path.Combine(Application.StartupPath, "Certificados");
            if (Directory.Exists(carpeta))
                Directory.Delete(carpeta, true);
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos())
            {
                // Each pair maps a subfolder of Certificados to the CurrentUser store its
                // certificates must land in, for example Intermedios to CA.
                foreach (string[] caso in new[] { new[] { "Raiz", "Root" }, new[] { "Intermedios", "CA" }, new[] { "Otros", "AddressBook" } })
                {
                    Directory.CreateDirectory(Path.Combine(carpeta, caso[0]));
                    string cer = Ayuda.Certificado("CA " + caso[0], false);
                    File.Copy(cer, Path.Combine(carpeta, caso[0], "ca.cer"));

                    Ayuda.Llamar(f, "instalarCertificados", caso[0]);

                    // Single() also checks that the store holds exactly this one certificate.
                    Assert.Equal("CN=CA " + caso[0], Ayuda.Contenido(caso[1]).Cast<System.Security.Cryptography.X509Certificates.X509Certificate2>().Single().Subject);
                }
                Assert.Empty(d.Cajas);
            }
        }

        [Fact]
        public void MuestraLaInformacionDelSistemaYLosRequerimientos()
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").SetValue("ProductName", "Windows 10 Pro");
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Internet Explorer").SetValue("Version", "9.11.19041.0");
            string dll = Path.Combine(Ayuda.Home, "certenroll.dll");
            File.WriteAllBytes(dll, new byte[0]);
            // The DLL path only has to point at an existing file, so an empty file is enough here.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\CLSID\{884e2049-217d-11da-b2a4-000e7bbb2b09}\InprocServer32").SetValue("", dll);
            Ayuda.Agregar(Ayuda.Certificado("Solicitud Uno", false), "Request");
            // Two entries in the Request store are expected to appear as the count "2" in lnkSol.
            Ayuda.Agregar(Ayuda.Certificado("Solicitud Dos", false), "Request");
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos())
            {
                Ayuda.Llamar(f, "pasoLuegoDescarga");

                Assert.Empty(d.Cajas);
                Assert.Equal(Environment.MachineName, Ayuda.Campo<TextBox>(f, "txtEquipo").Text);
                // "Windows 10" is expected from the ProductName "Windows 10 Pro".
                Assert.Equal("Windows 10", Ayuda.Campo<TextBox>(f, "txtSO").Text);
                Assert.Equal("Versión: 9.11.19041.0", Ayuda.Campo<TextBox>(f, "txtIE").Text);
                Assert.Equal("2", Ayuda.Campo<LinkLabel>(f, "lnkSol").Text);
            }
        }

        [Fact]
        public void SinLibreriasDeClavesRegistradasAvisaAlUsuario()
        {
            string version;
            // After Limpiar no CLSID key exists, so the method is expected to return false and set
            // version to "not registered".
            Assert.False(FormMain.CheckComServerExists("{884e2049-217d-11da-b2a4-000e7bbb2b09}", out version));
            Assert.Equal("not registered", version);
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos())
            {
                Ayuda.Llamar(f, "CheckEnroll");
                Assert.StartsWith("Error Interno|Error al intentar encontrar las librerias", d.Todo);
            }
        }
    }
}
