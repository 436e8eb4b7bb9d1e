using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenleRa.Tests
{
    /// <summary>
    /// Shared by the tests: private members through reflection, a clean registry and certificate stores in
    /// the test HOME (tests/run sets it), and certificates made with openssl.
    /// </summary>
    static class Ayuda
    {
        public const string Zona2 = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";
        public static readonly string Home = Environment.GetEnvironmentVariable("HOME");
        static int certificados;

        public static object Llamar(object objeto, string metodo, params object[] args)
        {
            Type tipo = objeto as Type ?? objeto.GetType();
            MethodInfo m = tipo.GetMethod(metodo, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m.Invoke(objeto is Type ? null : objeto, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(objeto);
        }

        /// <summary>Empties the registry, the certificate stores and the stand-ins' records.</summary>
        public static void Limpiar()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Software", false);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
            foreach (string nombre in new[] { "My", "Root", "CA", "AddressBook", "Request" })
            {
                X509Store store = new X509Store(nombre, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                foreach (X509Certificate2 cert in new X509Certificate2Collection(store.Certificates))
                    store.Remove(cert);
                store.Close();
            }
            File.Delete(Environment.GetEnvironmentVariable("ZONEMAP_FILE"));
            File.Delete(Environment.GetEnvironmentVariable("IEXPLORE_LOG"));
        }

        /// <summary>
        /// Makes a self-signed certificate and returns its .cer file. With clave, its private key goes into
        /// Mono's key store (certmgr -importKey), which gives the key to every store's copy of it. Mono cannot
        /// read back a key whose private exponent is shorter than its modulus (a few keys in a hundred): such a
        /// certificate is made again.
        /// </summary>
        public static string Certificado(string cn, bool clave)
        {
            string dir = Path.Combine(Home, "certificado" + (++certificados));
            Directory.CreateDirectory(dir);
            Ejecutar(dir, "openssl", "req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 365 -subj \"/CN=" + cn + "\"");
            Ejecutar(dir, "openssl", "x509 -in c.pem -outform der -out c.cer");
            if (clave)
            {
                Ejecutar(dir, "openssl", "pkcs12 -export -in c.pem -inkey k.pem -out c.pfx -passout pass:x -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
                Ejecutar(dir, "certmgr", "-importKey -c -p x My c.pfx");
                if (!ClaveLeida(Path.Combine(dir, "c.cer")))
                    return Certificado(cn, clave);
            }
            return Path.Combine(dir, "c.cer");
        }

        static bool ClaveLeida(string cer)
        {
            X509Certificate2 cert = Agregar(cer, "My");
            X509Store store = new X509Store("My", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            bool leida = store.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false)[0].HasPrivateKey;
            store.Remove(cert);
            store.Close();
            return leida;
        }

        public static X509Certificate2 Agregar(string cer, string almacen)
        {
            X509Certificate2 cert = new X509Certificate2(cer);
            X509Store store = new X509Store(almacen, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            store.Close();
            return cert;
        }

        public static X509Certificate2Collection Contenido(string almacen)
        {
            X509Store store = new X509Store(almacen, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certs = new X509Certificate2Collection(store.Certificates);
            store.Close();
            return certs;
        }

        static void Ejecutar(string dir, string programa, string argumentos)
        {
            ProcessStartInfo info = new ProcessStartInfo(programa, argumentos) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        public static IEnumerable<Control> Controles(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                yield return c;
                foreach (Control hijo in Controles(c))
                    yield return hijo;
            }
        }

        public static Button Boton(Control padre, string texto)
        {
            return Controles(padre).OfType<Button>().FirstOrDefault(b => b.Text == texto);
        }

        /// <summary>Answers the certificate picker: chooses the certificate of that CN, or cancels when cn is null.</summary>
        public static Func<Form, bool> Elegir(string cn)
        {
            return f =>
            {
                ListView lista = Controles(f).OfType<ListView>().FirstOrDefault();
                if (lista == null)
                    return false;
                foreach (ListViewItem item in lista.Items)
                    item.Selected = item.Text == cn;
                Boton(f, cn == null ? "Cancelar" : "Aceptar").PerformClick();
                return true;
            };
        }
    }

    /// <summary>
    /// Answers the dialogs that a job opens while it runs (Mono's message box is a Form in
    /// Application.OpenForms). Each message box is recorded as "caption|text" and answered with the button
    /// named Respuesta, or its first button; any other new form goes to the handler, which returns true once
    /// it has dealt with it.
    /// </summary>
    sealed class Dialogos : IDisposable
    {
        public readonly List<string> Cajas = new List<string>();
        public string Respuesta = "OK";
        readonly Func<Form, bool> otros;
        readonly HashSet<Form> vistos = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 200 };

        public Dialogos(Func<Form, bool> otros = null)
        {
            foreach (Form f in Application.OpenForms)
                vistos.Add(f);
            this.otros = otros;
            timer.Tick += Revisar;
            timer.Start();
        }

        public string Todo
        {
            get { return string.Join("\n", Cajas); }
        }

        void Revisar(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (vistos.Contains(f) || !f.Visible)
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    vistos.Add(f);
                    Cajas.Add(f.Text + "|" + Ayuda.Campo<string>(f, "msgbox_text"));
                    (Ayuda.Boton(f, Respuesta) ?? Ayuda.Controles(f).OfType<Button>().First()).PerformClick();
                }
                else if (otros != null && otros(f))
                    vistos.Add(f);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
