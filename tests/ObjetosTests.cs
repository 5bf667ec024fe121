/*
 * Tests how avisos and presencias become the monitor's paintable objects, and how the worker's
 * permission enables the action button. It also covers how a shared visibility object filters
 * those objects, how the next firing of each kind of programme is worded, and what the client,
 * worker and group search dialogs offer and return. Fixtures build avisos in memory; Guardar
 * stores one and reads it back, and Pintable turns either form into an ObjetoPintableAviso. Every
 * test runs inside an Entorno, and tests that drive a search dialog script it by replacing the
 * static PGBuscador.MostrarModal through Usuario, restoring it afterwards.
 */
using BD;
using Modulo_Avisos.Clases;
using Modulo_Avisos.Clases.BuscadorActores.BuscadorClientesReferencia;
using Modulo_Avisos.Clases.BuscadorActores.BuscadorGruposTrabajadoresDestino;
using Modulo_Avisos.Clases.BuscadorActores.BuscadorTrabajadoresDestino;
using Modulo_Avisos.Clases.PermisoRealizarAccion;
using PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Periodicidad = PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso.SAProgramacionAviso_Periodico.SATipoPeriodicidad;
using Tipo = Modulo_Avisos.Clases.ObjetoPintable.TipoObjetoPintable;

namespace Modulo_Avisos.Tests
{
    public class ObjetosTests
    {
        /// <summary>
        /// Alarm fixture of type 3 with priority 10 in zone 111, raised by resource 1111 about
        /// client 1001; it sets no destinations or programme and can be passed to Pintable without
        /// being stored.
        /// </summary>
        private static SAAviso Alarma() => new SAAviso
        {
            IDTipoAviso = 3, Texto = "Llamada desde el baño", Prioridad = 10, IDZona = 111,
            Origen = SAActorAviso.De(SATipoActor.Recurso, 1111), Referencia = SAActorAviso.De(SATipoActor.Cliente, 1001)
        };

        /// <summary>
        /// Task fixture of type 2 in zone 12 for client 1002, sent to group 3 and worker 2003. The
        /// null default gives each call its own new SAProgramacionAviso_Inmediato instead of a
        /// shared instance.
        /// </summary>
        private static SAAviso Tarea(SAProgramacionAviso programacion = null) => new SAAviso
        {
            IDTipoAviso = 2, Texto = "Aseo de José", IDZona = 12, Programacion = programacion ?? new SAProgramacionAviso_Inmediato(),
            Origen = SAActorAviso.De(SATipoActor.Trabajador, 2001), Referencia = SAActorAviso.De(SATipoActor.Cliente, 1002),
            Destinos = { SAActorAviso.De(SATipoActor.Grupo, 3), SAActorAviso.De(SATipoActor.Trabajador, 2003) }
        };

        /// <summary>
        /// Message fixture of type 1 from worker 2002 to worker 2001, with no zone, reference or
        /// programme.
        /// </summary>
        private static SAAviso Mensaje() => new SAAviso
        {
            IDTipoAviso = 1, Texto = "Reunión a las 12", Origen = SAActorAviso.De(SATipoActor.Trabajador, 2002), Destinos = { SAActorAviso.De(SATipoActor.Trabajador, 2001) }
        };

        // The aviso as the server stores it, read back from BD.
        private static SBA_Aviso Guardar(SAAviso aviso)
        {
            var fila = new SBA_Aviso();
            // EscribirEnBD fills the row from the aviso before the insert, so the stored columns
            // are exactly what that mapping writes.
            aviso.EscribirEnBD(fila);
            using (var dc = new BDDataContext())
            {
                dc.SBA_Avisos.InsertOnSubmit(fila);
                dc.SubmitChanges();
            }
            // A new context is used for the read, so the result comes from the database rather
            // than the instance the first context still tracks; this relies on fila.ID being set
            // by SubmitChanges.
            return new BDDataContext().SBA_Avisos.Single(a => a.ID == fila.ID);
        }

        // What the monitor builds for the signed-in worker (a row or a server's SAAviso), waiting for the given action type.
        private static ObjetoPintableAviso Pintable(object origen, int? idTrabajador, int? idTipoAccion = null, VisibilidadObjetoPintable visibilidad = null)
        {
            var dc = new BDDataContext();
            // CargarConfig runs on the same context before the factory is called.
            ObjetoPintableAviso.CargarConfig(dc);
            // The factory gets every zone, the given visibility (or a new one) and a permission
            // for idTrabajador, which is null for a user with no worker; the cast assumes origen
            // is an aviso or an aviso row.
            var op = (ObjetoPintableAviso)ObjetoPintable.CrearObjetoPintable(origen, dc.PLA_Zonas.ToList(), dc,
                visibilidad ?? new VisibilidadObjetoPintable(), new PermisoRealizarAccion(dc, idTrabajador));
            // With an action type, a pending action with fixed IDs 1 and a firing dated now is
            // attached, and the button text and enabled state are judged against it; without one,
            // no pending action is set.
            if (idTipoAccion.HasValue)
                op.AccionPendiente = new SAAccion_Pendiente { IDAccionPendiente = 1, IDTipoAccion = idTipoAccion.Value, DisparoAviso = new SADisparoAviso { IDDisparoAviso = 1, Fecha = DateTime.Now } };
            return op;
        }

        private static ObjetoPintablePresencia Presencia(int? idPersona, int identificacion, int idZona, int idTerminal, VisibilidadObjetoPintable visibilidad)
        {
            // Inserts an open presence that began five minutes ago; identificacion is stored as
            // TipoPresenciaInicio.
            var fila = new SBA_Presencia { UUIDInterno = Guid.NewGuid(), IDPersonal = idPersona, TipoPresenciaInicio = identificacion, IDZona = idZona, IDTerminal = idTerminal,
                FechaInicio = DateTime.Now.AddMinutes(-5), FechaFin = DateTime.Now, Abierta = true };
            var dc = new BDDataContext();
            dc.SBA_Presencias.InsertOnSubmit(fila);
            dc.SubmitChanges();
            // The presence is read back through a new context, as with Guardar.
            var presencia = SAPresencia.DeBD(new BDDataContext().SBA_Presencias.Single(p => p.ID == fila.ID));
            // Zones come from the first context, the one that made the insert.
            return ObjetoPintablePresencia.CrearObjetoPintablePresencia(presencia, dc.PLA_Zonas.ToList(), dc, visibilidad);
        }

        [Fact]
        public void UnaAlarmaSeMuestraEnSuZonaConSuInformacionYSuAccionPendiente()
        {
            // Every assertion depends on the data Entorno sets up, so all the work stays inside
            // the using block.
            using (new Entorno("laura"))
            {
                // The alarm goes through Guardar first, so the object is built from a stored row,
                // for worker 2001, waiting for action type 3.
                var alarma = Pintable(Guardar(Alarma()), 2001, 3);
                Assert.IsType<ObjetoPintableAvisoAlarma>(alarma);
                // The zone text comes from zone 111 and its value stays the raw ID, boxed as
                // object to match the tuple's element type.
                Assert.Equal(("Baño 101", (object)111), (alarma.Zona.Texto, alarma.Zona.Valor));
                var info = alarma.InformacionLista.Informacion;
                Assert.Equal("Llamada desde el baño", info.Titulo);
                Assert.Equal("Baño 101", info.ApartadoPorID("ZONA").Valor);
                Assert.Equal("Cliente: María García López", info.ApartadoPorID("REFERENCIA").Valor);
                Assert.Equal(("Atender", "Acudir a la llamada"), (alarma.TextoBotonAccion, alarma.TextoPendienteDe));
                Assert.True(alarma.BotonAccionHabilitado);

                // Recording that worker 2001 performed action type 3 rewrites the description of
                // the same info object read above.
                alarma.SetUltimaAccionRealizada(new SAAccion_Realizada { IDTipoAccion = 3, Realizador = SAActorAviso.De(SATipoActor.Trabajador, 2001) });
                Assert.Equal("Atendida Trabajador: Laura Gómez Vidal", info.Descripcion);
            }
        }

        [Fact]
        public void ElBotonDeAccionSoloSeHabilitaAQuienPuedeRealizarLaAccionPendiente()
        {
            using (new Entorno("laura"))
            {
                // Each case changes one input. Worker 2003 may not take action 3 on the alarm,
                // while worker 2001 can in the previous test.
                Assert.False(Pintable(Alarma(), 2003, 3).BotonAccionHabilitado);
                var soloTerminal = Alarma();
                // With AtenderAlarmaSoloDesdeTerminal set, worker 2001 loses action 3 on the alarm
                // but keeps action 5, so the flag restricts one action type, not the whole aviso.
                soloTerminal.AtenderAlarmaSoloDesdeTerminal = true;
                Assert.False(Pintable(soloTerminal, 2001, 3).BotonAccionHabilitado);
                Assert.True(Pintable(soloTerminal, 2001, 5).BotonAccionHabilitado);
                // On a task, action 2 is refused to worker 2001 and allowed to 2004. On a message,
                // action 1 is allowed to 2003 but refused to a user with no worker.
                Assert.False(Pintable(Tarea(), 2001, 2).BotonAccionHabilitado);
                Assert.True(Pintable(Tarea(), 2004, 2).BotonAccionHabilitado);
                Assert.True(Pintable(Mensaje(), 2003, 1).BotonAccionHabilitado);
                Assert.False(Pintable(Mensaje(), null, 1).BotonAccionHabilitado);
            }
        }

        [Fact]
        public void LosAvisosEmpiezanVisiblesYLasPresenciasOcultasHastaQueSeFiltranPorTipo()
        {
            using (new Entorno("laura"))
            {
                // One visibility object is shared by all four, so later changes to it reach
                // objects that were already built.
                var visibilidad = new VisibilidadObjetoPintable();
                var alarma = Pintable(Alarma(), 2001, 3, visibilidad);
                var tarea = Pintable(Tarea(), 2001, 2, visibilidad);
                var mensaje = Pintable(Mensaje(), 2001, 1, visibilidad);
                // Presence of worker 2001 in zone 11 at terminal 101, with identification 1.
                var presencia = Presencia(2001, 1, 11, 101, visibilidad);
                Assert.Equal(new[] { Tipo.Alarma, Tipo.Tarea, Tipo.Mensaje }, new[] { alarma.Tipo, tarea.Tipo, mensaje.Tipo });
                // Before any change, every aviso type is shown and the presence type is not.
                Assert.Equal(new[] { true, true, true, false }, new ObjetoPintable[] { alarma, tarea, mensaje, presencia }.Select(o => o.MostrarObjetoEnInterfaz));

                // Hiding Alarma and showing Presencia flips only those two objects; the task and
                // the message stay shown.
                visibilidad.SetVisibilidadTipoObjetoPintable(Tipo.Alarma, false);
                visibilidad.SetVisibilidadTipoObjetoPintable(Tipo.Presencia, true);
                Assert.Equal(new[] { false, true, true, true }, new ObjetoPintable[] { alarma, tarea, mensaje, presencia }.Select(o => o.MostrarObjetoEnInterfaz));
            }
        }

        [Fact]
        public void ElPlanificadorMuestraLaTareaSusDestinosYElSiguienteDisparoDeCadaProgramacion()
        {
            using (new Entorno("laura"))
            {
                var aseo = Tarea();
                // Motive 2 is read from the database and its single parameter is set to 20; Single
                // fails if that motive has no parameter or several.
                aseo.Motivo = SAMotivoCodificacion.DeBD(new BDDataContext().SBA_TipoMotivoAccions.Single(m => m.ID == 2));
                aseo.Motivo.ListaParametros.Single().Valor = 20;
                // Without an action type the task gets no pending action, and its planner info
                // comes from the stored row.
                var tarea = (ObjetoPintableAvisoTarea)Pintable(Guardar(aseo), 2001);
                Assert.Equal("Minutos: 20 min", tarea.Aviso.Motivo.ToTextoCompuestoValorParametros().Apartados.Single().ToString());
                var info = tarea.InformacionTareaCreada.Informacion;
                Assert.Equal(("Aseo de José", "Habitación 102", "Cliente: José Martínez Ruiz"), (info.Titulo, info.ApartadoPorID("ZONA").Valor, info.ApartadoPorID("REFERENCIA").Valor));
                Assert.Equal(new[] { "Grupo: Limpieza", "Trabajador/a: Ana Romero Gil" }, tarea.InformacionDestinos.InformacionDestinos.Apartados.Select(a => a.ToString()));
                // The default immediate programme shows its firing as now, so the text is parsed
                // and checked against a two-minute window instead of being compared as a string.
                var ahora = DateTime.ParseExact(info.ApartadoPorID("DISPARO").Valor, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                Assert.InRange(ahora, DateTime.Now.AddMinutes(-2), DateTime.Now);

                // 1 January 2030 is a Tuesday, and 08:00 on that day is the base of every case
                // below.
                var martes = new DateTime(2030, 1, 1, 8, 0, 0);
                // Builds a periodic programme that starts at martes when desde is omitted and is
                // open-ended unless hasta is given; dias only matters for DiasSemanas.
                SAProgramacionAviso Periodica(Periodicidad tipo, int cada, DateTime? ultimo, DateTime? hasta = null, DateTime? desde = null, params DayOfWeek[] dias) =>
                    new SAProgramacionAviso_Periodico { TipoPeriodicidad = tipo, Periodicidad = cada, UltimaFechaDisparo = ultimo, RangoFechas = new PGRangoFecha(desde ?? martes, hasta), DiasSemana = dias.ToList() };
                // Each pair is a programme and the DISPARO text expected after its last firing.
                // Every 30 minutes with the last at 09:00 gives 09:30. Every 3 days from 1 January
                // gives 4 January, but with the range ending on 3 January nothing is left. With no
                // last firing, the first is the start itself. Specific dates are unordered, so the
                // later one follows. Monthly from 31 January after 28 February gives 31 March.
                // Every 2 weeks on Monday after 14 January gives 28 January.
                var casos = new (SAProgramacionAviso, string)[]
                {
                    (new SAProgramacionAviso_Inmediato { UltimaFechaDisparo = martes }, "No más disparos"),
                    (new SAProgramacionAviso_FechasEspecificas { FechasEspecificas = { martes.AddYears(1), martes }, UltimaFechaDisparo = martes }, "01/01/2031 08:00"),
                    (new SAProgramacionAviso_FechasEspecificas { FechasEspecificas = { martes } , UltimaFechaDisparo = martes }, "No más disparos"),
                    (Periodica(Periodicidad.Minutos, 30, martes.AddHours(1)), "01/01/2030 09:30"),
                    (Periodica(Periodicidad.Horas, 2, null), "01/01/2030 08:00"),
                    (Periodica(Periodicidad.Dias, 3, martes), "04/01/2030 08:00"),
                    (Periodica(Periodicidad.Dias, 3, martes, martes.AddDays(2)), "No más disparos"),
                    (Periodica(Periodicidad.Semanas, 1, martes), "08/01/2030 08:00"),
                    (Periodica(Periodicidad.Meses, 1, new DateTime(2030, 2, 28, 8, 0, 0), desde: new DateTime(2030, 1, 31, 8, 0, 0)), "31/03/2030 08:00"),
                    (Periodica(Periodicidad.Años, 1, martes), "01/01/2031 08:00"),
                    (Periodica(Periodicidad.DiasSemanas, 1, null, null, null, DayOfWeek.Monday, DayOfWeek.Wednesday), "02/01/2030 08:00"),
                    (Periodica(Periodicidad.DiasSemanas, 2, new DateTime(2030, 1, 14, 8, 0, 0), null, null, DayOfWeek.Monday), "28/01/2030 08:00"),
                };
                // Each case stores a new task with that programme. For Monday and Wednesday with
                // no last firing, starting on Tuesday 1 January, the first firing is Wednesday 2
                // January.
                foreach (var (programacion, siguiente) in casos)
                {
                    tarea = (ObjetoPintableAvisoTarea)Pintable(Guardar(Tarea(programacion)), 2001);
                    Assert.Equal(siguiente, tarea.InformacionTareaCreada.Informacion.ApartadoPorID("DISPARO").Valor);
                }
            }
        }

        [Fact]
        public void UnaPresenciaSeMuestraComoElTipoDeSuTrabajadorEnSuZona()
        {
            using (new Entorno("laura"))
            {
                var visibilidad = new VisibilidadObjetoPintable();
                // Worker 2001, identified as Enfermera, in zone 11 from terminal 101. The title
                // joins the type with the worker's name, and IDENT_DESDE names the terminal.
                var laura = Presencia(2001, (int)SAPresencia.TipoIdentificacion.Enfermera, 11, 101, visibilidad);
                Assert.IsType<ObjetoPintablePresenciaEnfermera>(laura);
                Assert.Equal("Habitación 101", laura.Zona.Texto);
                var info = laura.InformacionLista.Informacion;
                Assert.Equal(("Presencia de enfermera: Laura Gómez Vidal", "Se encuentra en la zona Habitación 101"), (info.Titulo, info.Descripcion));
                Assert.Equal("Terminal 101", info.ApartadoPorID("IDENT_DESDE").Valor);

                // The subclass follows the worker, not the identification passed: worker 2004 with
                // Unknown and 2002 with Desknown still give Mantenimiento and Medico objects.
                Assert.IsType<ObjetoPintablePresenciaMantenimiento>(Presencia(2004, (int)SAPresencia.TipoIdentificacion.Unknown, 21, 201, visibilidad));
                Assert.IsType<ObjetoPintablePresenciaMedico>(Presencia(2002, (int)SAPresencia.TipoIdentificacion.Desknown, 21, 201, visibilidad));
                // With no person and identification 0, the title keeps the nurse prefix and shows
                // the unidentified text in place of a name.
                Assert.Equal("Presencia de enfermera: Sin identificar", Presencia(null, 0, 22, 202, visibilidad).InformacionLista.Informacion.Titulo);
            }
        }

        // The user in the search dialog: presses Buscar, picks the rows with the given names and accepts (or cancels when none).
        private static List<string> Usuario(params string[] elegidos)
        {
            // The list is filled only when a search later calls MostrarModal, so it is empty when
            // returned and grows as the search under test runs.
            var ofrecidos = new List<string>();
            // Replaces the static hook for every later dialog until it is set again, so the
            // calling test must restore it.
            PGBuscador.MostrarModal = f =>
            {
                // The form is shown modeless so its controls exist and can be clicked without
                // blocking the test.
                f.Show();
                var panel = f.Controls.OfType<FlowLayoutPanel>().ToList();
                panel.SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Buscar").PerformClick();
                var rejilla = f.Controls.OfType<DataGridView>().Single();
                // Picking two or more rows requires a grid that allows several selected rows; a
                // single pick works either way.
                Assert.True(elegidos.Length < 2 || rejilla.MultiSelect);
                // Clears any row the grid selected by default, so only the named rows end up
                // chosen.
                rejilla.ClearSelection();
                foreach (DataGridViewRow fila in rejilla.Rows)
                {
                    // Every offered name is recorded in grid order, whether or not it is chosen.
                    ofrecidos.Add((string)fila.Cells["Nombre"].Value);
                    fila.Selected = elegidos.Contains(ofrecidos.Last());
                }
                // With no names the dialog reports Cancel without pressing Aceptar, and the group
                // search below then returns null.
                if (elegidos.Length == 0)
                    return DialogResult.Cancel;
                panel.SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Aceptar").PerformClick();
                // The result is whatever pressing Aceptar set on the form.
                return f.DialogResult;
            };
            return ofrecidos;
        }

        [Fact]
        public void LosBuscadoresOfrecenResidentesTrabajadoresYGruposFiltradosYDevuelvenLoElegido()
        {
            // MostrarModal is static, so it is saved here and restored in finally even when an
            // assertion fails.
            var mostrarModal = PGBuscador.MostrarModal;
            try
            {
                using var entorno = new Entorno("laura");
                var dc = new BDDataContext();
                // Person 1003 is made inactive and saved before searching, so the client search
                // offers only the two remaining names.
                dc.PAC_Personas.Single(p => p.ID == 1003).Activo = false;
                dc.SubmitChanges();

                // Usuario is set up before each search call so that call's dialog runs the
                // scripted picks; the client search with false returns the one client chosen.
                var ofrecidos = Usuario("José Martínez Ruiz");
                var cliente = Assert.Single(BuscadorClientesReferencia.BuscarClientesReferencia(dc, false));
                Assert.Equal(new[] { "María García López", "José Martínez Ruiz" }, ofrecidos);
                Assert.Equal("José Martínez Ruiz (Habitación 102)", cliente.NombreCompuesto);
                Assert.Equal(SAActorAviso.De(SATipoActor.Cliente, 1002), cliente.ToSAActorAviso());

                ofrecidos = Usuario("Laura Gómez Vidal", "Rosa Molina Prieto");
                // With true and 1 the worker search offers three workers and returns the two
                // picked. IDs are sorted before comparing because the result's order is not
                // asserted.
                var trabajadores = BuscadorTrabajadoresDestino.BuscarTrabajadoresDestino(dc, true, 1);
                Assert.Equal(new[] { "Laura Gómez Vidal", "Elena Navarro Ortiz", "Rosa Molina Prieto" }, ofrecidos);
                Assert.Equal(new[] { 2001, 2006 }, trabajadores.Select(t => t.ID).OrderBy(id => id));
                Assert.All(trabajadores, t => Assert.Equal((SATipoActor.Trabajador, "Enfermería"), (t.TipoActor, t.Info.Texto)));

                ofrecidos = Usuario("Supervisión");
                // With false and 1 the group search offers three groups and returns the one
                // picked, as group 5.
                var grupo = Assert.Single(BuscadorGruposTrabajadoresDestino.BuscarGruposTrabajadoresDestino(dc, false, 1));
                Assert.Equal(new[] { "Enfermería", "Supervisión", "Jefatura de enfermería" }, ofrecidos);
                Assert.Equal(SAActorAviso.De(SATipoActor.Grupo, 5), grupo.ToSAActorAviso());

                // With no picks, the group search with true and 3 offers one group and returns
                // null after Cancel.
                ofrecidos = Usuario();
                Assert.Null(BuscadorGruposTrabajadoresDestino.BuscarGruposTrabajadoresDestino(dc, true, 3));
                Assert.Equal(new[] { "Limpieza" }, ofrecidos);
            }
            finally
            {
                PGBuscador.MostrarModal = mostrarModal;
            }
        }
    }
}
