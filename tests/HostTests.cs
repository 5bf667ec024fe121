/*
 * Checks the host and this module through a fresh Entorno per test: the signed-in session and the
 * module's section in the tree, the two apartados and ten reports it registers, that without a
 * licence opening any tree node only shows a licence message, and that each report opens in the
 * viewer with its fields, columns and query. Each test builds its Entorno in a using block, so
 * seed data and message-box answers start anew and are released when the test ends.
 */
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Modulo_Avisos.Tests
{
    public class HostTests
    {
        [Fact]
        public void ElHostIniciaSesionYMuestraLaSeccionDelModulo()
        {
            using (var entorno = new Entorno())
            {
                var principal = entorno.Principal;
                // The default login "laura" signs in as worker 2001, who is not an administrator.
                Assert.Equal(2001, principal.Sesion.IDTrabajador);
                Assert.False(principal.Sesion.EsUsuarioAdministrador);
                // Guards the comparison below: with an empty resource, an empty node text would
                // still match.
                Assert.False(string.IsNullOrEmpty(Properties.Resources.Seccion_PuestoControl_Nombre));
                // Single throws unless the tree has exactly one root, so the host shows only this
                // module's section.
                var seccion = principal.Arbol.Cast<TreeNode>().Single();
                Assert.Equal(Properties.Resources.Seccion_PuestoControl_Nombre, seccion.Text);
                Assert.Equal(Properties.Resources.Modulo_GestionAvisos_GestionDeAvisos, seccion.Nodes.Cast<TreeNode>().Single().Text);
            }
        }

        [Fact]
        public void ElModuloRegistraSusDosApartadosYDiezInformesPeroSinLicenciaNoSeAbren()
        {
            using (var entorno = new Entorno())
            {
                var modulo = entorno.Principal.Modulos.Single();
                Assert.Equal(new[] { 6001, 6002 }, modulo.Apartados.Select(a => a.ID));
                Assert.Equal(Enumerable.Range(6001, 10), modulo.VistasInforme.Select(v => v.ID).OrderBy(id => id));

                // Counted before opening, so the last check proves that no node left a window
                // open.
                int abiertas = Application.OpenForms.Count;
                // Nodos walks the whole tree; only nodes with a Tag stand for something that can
                // be opened.
                foreach (var nodo in entorno.Principal.Nodos(entorno.Principal.Arbol).Where(n => n.Tag != null))
                    entorno.Principal.Abrir(nodo.Tag);
                Assert.All(entorno.Mensajes, m => Assert.StartsWith("Licencia: ", m));
                // One licence message per apartado and per report node, plus one per host action;
                // with three actions, for example, 2 + 10 + 3 = 15 messages.
                Assert.Equal(2 + 10 + entorno.Principal.Acciones.Count, entorno.Mensajes.Count);
                Assert.Equal(abiertas, Application.OpenForms.Count);
            }
        }

        [Fact]
        public void CadaInformeSeAbreEnElVisorConSusCamposColumnasYConsulta()
        {
            using (var entorno = new Entorno())
            {
                var visores = new List<PGVisorInformes>();
                var mostrar = PGBuscador.MostrarModal;
                // Captures each viewer instead of showing it modally, and answers Cancel so the
                // loop goes on; the finally restores the saved delegate for later tests.
                PGBuscador.MostrarModal = f => { visores.Add((PGVisorInformes)f); return DialogResult.Cancel; };
                try
                {
                    foreach (var vista in entorno.Principal.Modulos.Single().VistasInforme)
                        entorno.Principal.AbrirVistaInforme(vista);
                }
                finally
                {
                    PGBuscador.MostrarModal = mostrar;
                }
                Assert.Equal(10, visores.Count);
                Assert.All(visores, v =>
                {
                    Assert.False(string.IsNullOrEmpty(v.Titulo));
                    Assert.NotEmpty(v.Config.CamposBusqueda);
                    Assert.NotEmpty(v.Config.CamposResultado);
                    Assert.Contains("SELECT", v.Consulta);
                    // Resultados can be null when no search ran; that case counts as zero rows.
                    Assert.Equal(0, v.Resultados?.Rows.Count ?? 0); // 6001 does not search without its required date range
                });
            }
        }

        [Fact]
        public void ElInformeDeAlarmasPorClienteNoBuscaSinSuFechaDeInicio()
        {
            using (var entorno = new Entorno())
            {
                var visor = entorno.Principal.AbrirVistaInforme(entorno.Principal.Modulos.Single().VistasInforme.Single(v => v.ID == 6002), false);
                var buscados = visor.Resultados; // searched on opening, with its dates filled
                Assert.NotNull(buscados);
                // Find with true searches nested controls too; Single requires exactly one box
                // with that name.
                var inicio = (TextBox)visor.Controls.Find("@FECHAINI", true).Single();
                inicio.Text = "";
                // Setting Text from code leaves Modified false, so it is set by hand to look like
                // user input.
                inicio.Modified = true;
                visor.EjecutarBusqueda();
                // The same table means the search was refused and the old results kept, and the
                // box is tinted to flag the missing required date.
                Assert.Same(buscados, visor.Resultados);
                Assert.Equal(Color.MistyRose, inicio.BackColor);
                // Today's date in the current culture's short date format ("d").
                inicio.Text = DateTime.Today.ToString("d");
                inicio.Modified = true;
                visor.EjecutarBusqueda();
                // A new table proves the search ran; the tint goes back to the default window
                // colour.
                Assert.NotSame(buscados, visor.Resultados);
                Assert.Equal(SystemColors.Window, inicio.BackColor);
            }
        }
    }
}
