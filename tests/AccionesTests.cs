/*
 * Runs the module's actions through Entorno.Principal and checks what they open, each test inside
 * its own Entorno, some built for a given user name. For report actions, PGBuscador.MostrarModal
 * is swapped for a hook that captures the PGVisorInformes instead of showing it, and the tests
 * check its title, description, SQL text and search fields. For the group-type action,
 * PGDialogoModal.Respuesta scripts the dialog's answer and Principal.Servidor collects the events
 * sent. Query checks are substring matches on the generated SQL, so spaces and parentheses in the
 * expected text matter.
 */
using BD;
using PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos;
using PGNucleo;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Modulo_Avisos.Tests
{
    public class AccionesTests
    {
        /// <summary>
        /// Finds the action by its runtime type name; Single throws if Acciones holds no action of
        /// that name or more than one.
        /// </summary>
        private static PGAccionApartado Accion(Entorno entorno, string nombre)
        {
            return entorno.Principal.Acciones.Single(a => a.GetType().Name == nombre);
        }

        /// <summary>
        /// Runs one action and returns the viewer it tried to show. The hook records the form and
        /// answers Cancel, so no window opens, and finally puts back the previous MostrarModal even
        /// if the action throws. If the action never reaches MostrarModal the result is null and
        /// the caller's first assertion throws NullReferenceException.
        /// </summary>
        private static PGVisorInformes Visor(Entorno entorno, string accion, int? idEntidad)
        {
            PGVisorInformes visor = null;
            var mostrar = PGBuscador.MostrarModal;
            PGBuscador.MostrarModal = f => { visor = (PGVisorInformes)f; return DialogResult.Cancel; };
            try
            {
                entorno.Principal.EjecutarAccion(Accion(entorno, accion), idEntidad);
            }
            finally
            {
                PGBuscador.MostrarModal = mostrar;
            }
            return visor;
        }

        /// <summary>
        /// Each monitor report is paired with the IDTipoAviso its query must filter on. The
        /// trailing space after the type and the parenthesis after 2001 keep the match exact:
        /// 'd.IDTipoAviso = 3 ' does not match a filter on 30. The query is already limited to
        /// worker 2001, and no Realizador search field may be offered.
        /// </summary>
        [Fact]
        public void LosInformesDelMonitorMuestranLoAtendidoPorElTrabajador()
        {
            using (var entorno = new Entorno("laura"))
            {
                foreach (var (accion, tipo) in new[] { ("Accion_AlarmasFinalizadas", 3), ("Accion_TareasFinalizadas", 2) })
                {
                    var visor = Visor(entorno, accion, null);
                    Assert.Contains("Laura Gómez Vidal", visor.Descripcion);
                    Assert.Contains("d.IDTipoAviso = " + tipo + " ", visor.Consulta);
                    Assert.Contains("IDRealizador = 2001)", visor.Consulta);
                    Assert.DoesNotContain(visor.Config.CamposBusqueda, c => c.Campo == "Realizador");
                }
            }
        }

        /// <summary>
        /// For these users the alarm report covers every worker: the description is empty, there is
        /// no IDRealizador condition, and a Realizador search field titled
        /// ConsultasAvisos_AtendidaPor is offered instead.
        /// </summary>
        [Theory]
        [InlineData("rosa")]
        [InlineData("elena")]
        [InlineData("admin")]
        public void ElSupervisorYElAdministradorVenLosInformesDeTodos(string usuario)
        {
            using (var entorno = new Entorno(usuario))
            {
                var visor = Visor(entorno, "Accion_AlarmasFinalizadas", null);
                Assert.Equal("", visor.Descripcion);
                Assert.DoesNotContain("IDRealizador", visor.Consulta);
                Assert.Contains(visor.Config.CamposBusqueda, c => c.Campo == "Realizador" && c.Titulo == Properties.Resources.ConsultasAvisos_AtendidaPor);
            }
        }

        /// <summary>
        /// The worker's id 2002 is passed as idEntidad; the title must end with that worker's name,
        /// and the type and IDRealizador conditions are matched exactly, as in the monitor test.
        /// </summary>
        [Fact]
        public void LasAccionesSobreUnTrabajadorMuestranLoQueHaAtendido()
        {
            using (var entorno = new Entorno())
            {
                foreach (var (accion, tipo) in new[] { ("Accion_AlarmasFinalizadasTrabajador", 3), ("Accion_TareasAtendidasTrabajador", 2), ("Accion_MensajesAtendidosTrabajador", 1) })
                {
                    var visor = Visor(entorno, accion, 2002);
                    Assert.EndsWith("Pedro Díaz Castro", visor.Titulo);
                    Assert.Contains("d.IDTipoAviso = " + tipo + " ", visor.Consulta);
                    Assert.Contains("IDRealizador = 2002)", visor.Consulta);
                }
            }
        }

        /// <summary>
        /// For resident 1001, the alarm query filters type 3 on reference type 1 and reference
        /// 1001, where the double space comes from the type condition's trailing space. The task
        /// query calls dbo.SBA_ActividadCliente and keeps only type 2. The activity query keeps
        /// types 2 and 3.
        /// </summary>
        [Fact]
        public void LasAccionesSobreUnResidenteMuestranSusAlarmasTareasYActividad()
        {
            using (var entorno = new Entorno())
            {
                var alarmas = Visor(entorno, "Accion_AlarmasFinalizadasCliente", 1001);
                Assert.Equal("Informe de alarmas de María García López", alarmas.Titulo);
                Assert.Contains("d.IDTipoAviso = 3  AND d.IDTipoReferencia = 1 AND d.IDReferencia = 1001", alarmas.Consulta);

                var tareas = Visor(entorno, "Accion_TareasCliente", 1001);
                Assert.EndsWith("María García López", tareas.Titulo);
                Assert.Contains("dbo.SBA_ActividadCliente('María García López', null, '", tareas.Consulta);
                Assert.Contains("WHERE IDTipoAviso = 2", tareas.Consulta);
                Assert.DoesNotContain("IDTipoAviso = 3", tareas.Consulta);

                var actividad = Visor(entorno, "Accion_ActividadCliente", 1001);
                Assert.Contains("WHERE IDTipoAviso = 2 OR IDTipoAviso = 3", actividad.Consulta);
            }
        }

        /// <summary>
        /// An alarm counts for device 101 if 101 is its origin or the IDRecursoMedio of its
        /// aceptacion, atencion or codificacion. No search field filters on person, resource or
        /// origin.
        /// </summary>
        [Fact]
        public void LaAccionSobreUnDispositivoMuestraLasAlarmasEnQueIntervino()
        {
            using (var entorno = new Entorno())
            {
                var visor = Visor(entorno, "AlarmasFinalizadas_Recurso", 101);
                Assert.Equal(Properties.Resources.Acciones_Apartado_InformeDeAlarmasSegunElRecurso + " Terminal 101", visor.Titulo);
                Assert.Contains("(a.IDOrigen = 101 OR aceptacion.IDRecursoMedio = 101 OR atencion.IDRecursoMedio = 101 OR codificacion.IDRecursoMedio = 101)", visor.Consulta);
                Assert.Equal("FechaDisparo", visor.Config.CamposBusqueda[0].Campo);
                Assert.DoesNotContain(visor.Config.CamposBusqueda, c => c.Campo.StartsWith("Persona") || c.Campo.StartsWith("Recurso") || c.Campo == "Origen");
            }
        }

        /// <summary>
        /// The dialog is answered with Tipo 2 and SupervisorLocal on, then accepted. Group 7, read
        /// back through a new BDDataContext, must hold exactly these values, and exactly one event
        /// must have been sent.
        /// </summary>
        [Fact]
        public void AsignarTipoAGrupoGuardaTipoYSupervisionYAvisaAlServidor()
        {
            using (var entorno = new Entorno())
            {
                var eventos = new List<PGEvento>();
                // Every event the action sends lands in this list.
                entorno.Principal.Servidor = eventos.Add;
                PGDialogoModal.Respuesta = d =>
                {
                    var gestor = (GestorClase)d.Control;
                    gestor["Tipo"].Valor = 2;
                    gestor["SupervisorLocal"].Valor = true;
                    return true;
                };
                entorno.Principal.EjecutarAccion(Accion(entorno, "Accion_AsignarTipoAGrupo"), 7);

                var grupo = new BDDataContext().TRA_GrupoTrabajadors.Single(g => g.ID == 7);
                Assert.Equal(2, grupo.IDTipoTrabajador);
                Assert.True(grupo.EsSupervisorLocal);
                Assert.False(grupo.EsSupervisorGlobal);
                Assert.IsType<PAEvento_TrabajadoresModificados>(Assert.Single(eventos));
            }
        }

        /// <summary>
        /// The dialog must show group 6's stored values. Answering false after changing Tipo must
        /// leave type 1 and send no event.
        /// </summary>
        [Fact]
        public void ElDialogoDelGrupoMuestraSusValoresYCancelarNoCambiaNada()
        {
            using (var entorno = new Entorno())
            {
                var eventos = new List<PGEvento>();
                entorno.Principal.Servidor = eventos.Add;
                PGDialogoModal.Respuesta = d =>
                {
                    var gestor = (GestorClase)d.Control;
                    Assert.Equal(1, gestor["Tipo"].Valor);
                    Assert.Equal(true, gestor["SupervisorLocal"].Valor);
                    Assert.Equal(false, gestor["SupervisorGlobal"].Valor);
                    gestor["Tipo"].Valor = 2;
                    return false;
                };
                entorno.Principal.EjecutarAccion(Accion(entorno, "Accion_AsignarTipoAGrupo"), 6);

                Assert.Equal(1, new BDDataContext().TRA_GrupoTrabajadors.Single(g => g.ID == 6).IDTipoTrabajador);
                Assert.Empty(eventos);
            }
        }
    }
}
