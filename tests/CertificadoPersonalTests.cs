using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valmevel.ActiveX.SettingUp.UrlZoneMap;
using Xunit;

namespace ZenleRa.Tests
{
    /// <summary>Comprobar Certificados, Instalar Certificados (install and repair) and Requerimientos Pendientes.</summary>
    public class CertificadoPersonalTests
    {
        /// <summary>
        /// Caption of the installation summary box plus the "|" separator that joins caption and
        /// text in the captured strings.
        /// </summary>
        const string Resumen = "Información sobre la instalación|";

        public CertificadoPersonalTests()
        {
            // xUnit builds a new instance for every test, so `Ayuda.Limpiar` runs before each
            // test, not once for the class.
            Ayuda.Limpiar();
        }

        [Fact]
        public void ComprobarCertificadosConfirmaElCertificadoConClave()
        {
            // One certificate with a private key and one without, so the test shows that the keyed
            // one is picked and confirmed.
            Ayuda.Agregar(Ayuda.Certificado("Juan Perez", true), "My");
            Ayuda.Agregar(Ayuda.Certificado("Ana Gomez", false), "My");
            Func<Form, bool> elegir = Ayuda.Elegir("Juan Perez");
            int selectores = 0;
            // `++selectores > 0` is always true, so it only counts. Because `&&` short-circuits,
            // the count rises only when `elegir` accepted the form.
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos(s => elegir(s) && ++selectores > 0))
            {
                Ayuda.Llamar(f, "cmdProbarClaves_Click", f, EventArgs.Empty);
                Assert.Equal("Certificado Verificado|El Certificado seleccionado es correcto.", d.Todo);
                // Exactly one form was handled by the chooser, so the handler opens the
                // certificate picker once.
                Assert.Equal(1, selectores);
            }
        }

        [Fact]
        public void ComprobarCertificadosAvisaSinClaveYAlCancelar()
        {
            Ayuda.Agregar(Ayuda.Certificado("Ana Gomez", false), "My");
            // The first pass picks the keyless certificate and the second cancels the picker
            // (`null`), and both must end in the same warning.
            foreach (string elegido in new[] { "Ana Gomez", null })
            {
                using (FormMain f = new FormMain())
                using (Dialogos d = new Dialogos(Ayuda.Elegir(elegido)))
                {
                    Ayuda.Llamar(f, "cmdProbarClaves_Click", f, EventArgs.Empty);
                    Assert.StartsWith("Problemas con el certificado seleccionado|Debe verificar", d.Todo);
                    // Only a real pick produces the system's error text, so a cancel checks just
                    // the prefix.
                    if (elegido != null)
                        Assert.EndsWith("El error entregado por el sistema fue: La clave privada esta dañada.", d.Todo);
                }
            }
        }

        /// <summary>
        /// Appends an empty string to the file list, so `Instalar(d, a, b)` passes `{a, b, ""}`. It
        /// returns every captured message after the form is disposed.
        /// </summary>
        static string Instalar(Dialogos d, params string[] archivos)
        {
            using (FormInstall fi = new FormInstall())
                fi.InstalarCertificado(archivos.Concat(new[] { "" }).ToArray());
            return d.Todo;
        }

        [Fact]
        public void InstalarRechazaArchivosQueNoSonCerNiCrt()
        {
            // A `.pfx` path must be rejected by its extension, with only the summary box shown.
            using (Dialogos d = new Dialogos())
                Assert.Equal(Resumen + "Solo se soportan archivos CER o CRT", Instalar(d, Path.Combine(Ayuda.Home, "clave.pfx")));
        }

        [Fact]
        public void InstalarSinClaveEnPersonalOfreceRepararYMuestraElResultadoDelScript()
        {
            // The certificate has no key but sits in `My`, which leads to the summary, the repair
            // prompt and the failure box, in that order.
            string cer = Ayuda.Certificado("Ana Gomez", false);
            Ayuda.Agregar(cer, "My");
            using (Dialogos d = new Dialogos())
            {
                Instalar(d, cer);
                // Removing "\r" makes the comparison independent of whether lines were joined with
                // "\r\n" or "\n".
                Assert.Equal(new[]
                {
                    Resumen + "Usted tiene instalado este certificado en personal pero no posee la clave privada asociada.\n",
                    "Confirmar.|Desea intentar reparar las claves?",
                    "Error en la instalación.|No se ha podido reparar o no se ha encontrado la clave privada del certificado."
                }, d.Cajas.Select(c => c.Replace("\r", "")));
            }
        }

        [Fact]
        public void InstalarBuscaLaClaveEnTodosLosAlmacenesYSinEllaOfreceReparar()
        {
            // Answering the repair prompt with Cancel leaves just two boxes, where the test above,
            // with the default answer, gets three.
            using (Dialogos d = new Dialogos { Respuesta = "Cancel" })
            {
                Instalar(d, Ayuda.Certificado("Sin Clave", false));
                Assert.Equal(2, d.Cajas.Count);
                // The trailing "" in `string.Join` makes the expected summary end with "\n",
                // matching a final line break.
                Assert.Equal(Resumen + string.Join("\n",
                    "No posee una clave privada huerfana en el almacen personal. Se revisaran todos los almacenes de certificados.",
                    "Clave privada no encontrada en el almacen de certificados Raiz",
                    "Clave privada no encontrada en el almacen de certificados Intermedios",
                    "Clave privada no encontrada en el almacen de certificados Otros", ""), d.Cajas[0].Replace("\r", ""));
                Assert.Equal("Confirmar.|Desea intentar reparar las claves?", d.Cajas[1]);
            }
        }

        [Fact]
        public void InstalarSigueConElSegundoArchivoDespuesDeTomarLaClaveDeRaiz()
        {
            // Both certificates carry keys. The first is only in `Root`, so its key is taken from
            // there, and the second is already in `My`.
            string enRaiz = Ayuda.Certificado("En Raiz", true);
            Ayuda.Agregar(enRaiz, "Root");
            string personal = Ayuda.Certificado("Juan Perez", true);
            Ayuda.Agregar(personal, "My");
            using (Dialogos d = new Dialogos())
            {
                string todo = Instalar(d, enRaiz, personal);
                Assert.Contains("Clave privada encontrada en el almacen de certificados Raiz, Instalando en almacén personal...", todo);
                // Here the ending is compared with `Environment.NewLine` as written, because this
                // check does not strip "\r".
                Assert.EndsWith("Usted ya posee instalado el certificado en personal y funciona correctamente." + Environment.NewLine, todo);
                // One box means neither file asked to repair.
                Assert.Single(d.Cajas);
            }
        }

        [Fact]
        public void CargarManualmentePermiteElegirUnArchivoEnCadaClick()
        {
            string primero = Ayuda.Certificado("Primero", false);
            string segundo = Ayuda.Certificado("Segundo", false);
            string elegir = primero;
            // Targets the open-file dialog's name box: an exact `ComboBox` type in `DropDown`
            // style. It returns false for any other form, so those are left alone. `elegir` is
            // read at call time, so changing it redirects the next dialog.
            Func<Form, bool> dialogo = f =>
            {
                ComboBox nombre = Ayuda.Controles(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (nombre == null)
                    return false;
                nombre.Text = elegir;
                Ayuda.Boton(f, "Open").PerformClick();
                return true;
            };
            using (FormInstall fi = new FormInstall())
            using (Dialogos d = new Dialogos(dialogo))
            {
                // Runs the load handler first, as the form itself would when shown.
                Ayuda.Llamar(fi, "FormInstall_Load", fi, EventArgs.Empty);
                Assert.Equal(primero, Ayuda.Llamar(fi, "obtenerPathBoton"));
                elegir = segundo;
                // A second call opens a fresh dialog and returns the newly chosen path, not a
                // cached one.
                Assert.Equal(segundo, Ayuda.Llamar(fi, "obtenerPathBoton"));
            }
        }

        [Fact]
        public void RequerimientosPendientesListaLasSolicitudes()
        {
            // Two entries in the `Request` store must both appear in the pending list.
            Ayuda.Agregar(Ayuda.Certificado("Solicitud Uno", false), "Request");
            Ayuda.Agregar(Ayuda.Certificado("Solicitud Dos", false), "Request");
            string[] lista = null;
            // Matches the form by title, copies the `ListBox` items and closes it with "Cerrar".
            Func<Form, bool> requerimientos = f =>
            {
                if (f.Text != "Requerimientos Pendientes")
                    return false;
                lista = Ayuda.Controles(f).OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                Ayuda.Boton(f, "Cerrar").PerformClick();
                return true;
            };
            using (FormMain f = new FormMain())
            using (Dialogos d = new Dialogos(requerimientos))
            {
                Ayuda.Llamar(f, "ReqCheck");
                Ayuda.Llamar(f, "lnkSol_LinkClicked", f, null);
                // Each item reads name, " - ", and today's short date. Sorting makes the check
                // order-free, and "Solicitud Dos" sorts before "Solicitud Uno".
                string hoy = DateTime.Now.ToShortDateString();
                Assert.Equal(new[] { "Solicitud Dos - " + hoy, "Solicitud Uno - " + hoy }, lista.OrderBy(l => l));
            }
        }
    }
}
