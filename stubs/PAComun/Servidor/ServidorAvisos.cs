// Stand-in for the alarm server (it commands terminals and phones, none of which exist here): the host's container hands it each
// event a window sends; it does the server's part on the BD stand-in and sends its answers back through the container, and a
// window that needs the server, when it opens or its post's session changes, the live pending actions.
// No voice engine is installed, so voice requests get no answer; a prerecorded message asked for comes as a short tone.
using BD;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Eventos;
using PAComun.Clases.Areas.SistemaAvisos.Eventos;
using PAComun.Clases.NewSistemaCodificaciones.CodificacionActividad;
using PAComun.Clases.NewSistemaCodificaciones.Eventos;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos;
using PAComun.ServicioVoz;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PAComun.ServicioAlarmas
{
    public class ServidorAvisos
    {
        private readonly Action<PGEvento> _Responder;

        public ServidorAvisos(Action<PGEvento> responder)
        {
            _Responder = responder;
        }

        public void Recibir(PGEvento evento)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                switch (evento)
                {
                    case SAEvento_CrearNuevoAviso e: CrearAviso(dc, e.Aviso); break;
                    case SAEvento_EditarAviso e: EditarAviso(dc, e.Aviso); break;
                    case SAEvento_EliminarAviso e: EliminarAviso(dc, e.IDAviso); break;
                    case SAEvento_FinalizarAviso e: FinalizarAviso(dc, dc.SBA_Avisos.First(a => a.ID == e.IDAviso)); break;
                    case SAEvento_RealizarAccion e: RealizarAccion(dc, e.AccionRealizada); break;
                    case NewEventoCodificacionTerminal e: Codificar(dc, e.Codificaciones); break;
                    case PAEvento_SolicitarEstadoPresencias _:
                        _Responder(new PAEvento_NotificarEstadoPresencias
                        {
                            Accion = PAEvento_NotificarEstadoPresencias.TipoAccion.CargaInicial,
                            ListaPresencias = dc.SBA_Presencias.Where(p => p.Abierta).ToList().Select(SAPresencia.DeBD).ToList()
                        });
                        break;
                    case PGEvento_Timer1m _: Comprobar(dc); break;
                    case SVPeticionMensajePregrabado e: _Responder(new SVRespuestaAudioGenerado { IDMensaje = e.IDMensaje, Audio = Tono() }); break;
                }
            }
        }

        private void CrearAviso(BDDataContext dc, SAAviso aviso)
        {
            SBA_Aviso fila = new SBA_Aviso();
            aviso.IDAviso = null;
            aviso.EscribirEnBD(fila);
            dc.SBA_Avisos.InsertOnSubmit(fila);
            dc.SubmitChanges();
            aviso.IDAviso = fila.ID;
            _Responder(new SAEvento_NuevoAvisoCreado { Aviso = aviso });
            Disparar(dc, fila);
        }

        // The editing client shows the change itself: no answer but the firing the new programme may bring. An edited aviso
        // without ID (sent again for another resident or zone) is stored as a new one.
        private void EditarAviso(BDDataContext dc, SAAviso aviso)
        {
            if (aviso.IDAviso == null)
            {
                CrearAviso(dc, aviso);
                return;
            }
            SBA_Aviso fila = dc.SBA_Avisos.FirstOrDefault(a => a.ID == aviso.IDAviso);
            if (fila == null)
                return; // removed meanwhile by another post: nothing left to edit
            aviso.EscribirEnBD(fila);
            dc.SubmitChanges();
            Disparar(dc, fila);
        }

        // An aviso that never fired is removed; one that did fire keeps its history and its programme ends.
        private void EliminarAviso(BDDataContext dc, int idAviso)
        {
            SBA_Aviso fila = dc.SBA_Avisos.First(a => a.ID == idAviso);
            if (fila.SBA_DisparoAvisos.Any())
            {
                FinalizarAviso(dc, fila);
                return;
            }
            SAAviso aviso = SAAviso.DeBD(fila, dc);
            dc.SBA_Avisos.DeleteOnSubmit(fila);
            dc.SubmitChanges();
            _Responder(new SAEvento_AvisoEliminado { Aviso = aviso });
        }

        // Each live firing ends (its end is sent, as FinalizarDisparo does), then the aviso.
        private void FinalizarAviso(BDDataContext dc, SBA_Aviso fila)
        {
            fila.Vivo = false;
            List<SBA_DisparoAviso> vivos = fila.SBA_DisparoAvisos.Where(d => d.Vivo).ToList();
            foreach (SBA_DisparoAviso disparo in vivos)
            {
                disparo.Vivo = false;
                dc.SBA_AccionPendientes.DeleteAllOnSubmit(dc.SBA_AccionPendientes.Where(p => p.IDDisparoAviso == disparo.ID));
            }
            dc.SubmitChanges();
            SAAviso aviso = SAAviso.DeBD(fila, dc);
            vivos.ForEach(d => _Responder(new SAEvento_DisparoAvisoFinalizado { Aviso = aviso, DisparoAviso = Disparo(d) }));
            _Responder(new SAEvento_AvisoFinalizado { Aviso = aviso });
        }

        // Fires the aviso when its programme says so: a firing (dated as programmed) and the first action of its type (by Orden) pending.
        private void Disparar(BDDataContext dc, SBA_Aviso fila)
        {
            var programacion = fila.LeerProgramacion();
            DateTime? siguiente = programacion?.SiguienteFechaDisparo();
            if (!fila.Vivo || siguiente == null || siguiente > DateTime.Now)
                return;
            programacion.Disparar();
            fila.EscribirProgramacion(programacion);
            SBA_DisparoAviso disparo = new SBA_DisparoAviso { IDAviso = fila.ID, Fecha = siguiente.Value, Vivo = true };
            dc.SBA_DisparoAvisos.InsertOnSubmit(disparo);
            dc.SubmitChanges();
            SBA_TipoAccion primera = dc.SBA_TipoAccions.Where(t => t.IDTipoAviso == fila.IDTipoAviso).OrderBy(t => t.Orden).First();
            NuevaAccionPendiente(dc, fila, disparo, primera);
        }

        private void NuevaAccionPendiente(BDDataContext dc, SBA_Aviso fila, SBA_DisparoAviso disparo, SBA_TipoAccion tipoAccion)
        {
            SBA_AccionPendiente pendiente = new SBA_AccionPendiente { IDDisparoAviso = disparo.ID, IDTipoAccion = tipoAccion.ID, Fecha = DateTime.Now };
            dc.SBA_AccionPendientes.InsertOnSubmit(pendiente);
            dc.SubmitChanges();
            _Responder(AccionPendiente(dc, fila, disparo, pendiente));
        }

        /// <summary>A window that needs the server opens, or its post's session changes: it is sent the live pending actions, as new ones are sent.</summary>
        public void EnviarAccionesPendientes(Action<PGEvento> enviar)
        {
            using (BDDataContext dc = new BDDataContext())
                foreach (SBA_AccionPendiente pendiente in dc.SBA_AccionPendientes.ToList())
                {
                    SBA_DisparoAviso disparo = dc.SBA_DisparoAvisos.First(d => d.ID == pendiente.IDDisparoAviso);
                    enviar(AccionPendiente(dc, disparo.SBA_Aviso, disparo, pendiente));
                }
        }

        private static SAEvento_NuevaAccionPendiente AccionPendiente(BDDataContext dc, SBA_Aviso fila, SBA_DisparoAviso disparo, SBA_AccionPendiente pendiente)
        {
            SAAviso aviso = SAAviso.DeBD(fila, dc);
            return new SAEvento_NuevaAccionPendiente
            {
                Aviso = aviso,
                AccionPendiente = new SAAccion_Pendiente
                {
                    IDAccionPendiente = pendiente.ID,
                    IDTipoAccion = pendiente.IDTipoAccion,
                    DisparoAviso = Disparo(disparo),
                    Destinos = aviso.Destinos
                },
                AccionesRealizadas = dc.SBA_AccionRealizadas.Where(r => r.IDDisparoAviso == disparo.ID).ToList()
                    .Select(r => new SAAccion_Realizada { IDTipoAccion = r.IDTipoAccion, Fecha = r.Fecha, DisparoAviso = Disparo(disparo),
                        Realizador = SAActorAviso.De((SATipoActor)r.IDTipoRealizador, r.IDRealizador) }).ToList()
            };
        }

        private static MensajeAudio Tono()
        {
            return new MensajeAudio { Muestras = Enumerable.Range(0, 2000).Select(i => (short)(8000 * Math.Sin(i * 2 * Math.PI * 880 / 8000))).ToArray() };
        }

        private static SADisparoAviso Disparo(SBA_DisparoAviso disparo)
        {
            return new SADisparoAviso { IDDisparoAviso = disparo.ID, IDAviso = disparo.IDAviso ?? 0, Fecha = disparo.Fecha };
        }

        // Stores the action done, answers it, then the next action type of the aviso's type, or the end of the firing.
        private void RealizarAccion(BDDataContext dc, SAAccion_Realizada accion)
        {
            SBA_AccionPendiente pendiente = dc.SBA_AccionPendientes.FirstOrDefault(p => p.ID == accion.IDAccionPendiente);
            if (pendiente == null)
            {
                _Responder(new PAEvento_ErrorAtendiendoAviso { IDDisparoAviso = accion.DisparoAviso.IDDisparoAviso, MensajeError = "La acción ya no está pendiente." });
                return;
            }
            SBA_DisparoAviso disparo = dc.SBA_DisparoAvisos.First(d => d.ID == pendiente.IDDisparoAviso);
            dc.SBA_AccionRealizadas.InsertOnSubmit(new SBA_AccionRealizada
            {
                IDDisparoAviso = disparo.ID,
                IDTipoAccion = pendiente.IDTipoAccion,
                Fecha = accion.Fecha,
                IDTipoRealizador = accion.Realizador?.IDTipoActor ?? (int)SATipoActor.Sistema,
                IDRealizador = accion.Realizador?.ID ?? 0,
                IDTipoReferencia = accion.Referencia?.IDTipoActor,
                IDReferencia = accion.Referencia?.ID,
                IDTipoMotivoAccion = accion.Motivo?.ID,
                ValoresParametros = Valores(accion.Motivo),
                Observaciones = accion.Observaciones
            });
            dc.SBA_AccionPendientes.DeleteOnSubmit(pendiente);
            dc.SubmitChanges();
            SBA_Aviso fila = disparo.SBA_Aviso;
            _Responder(new SAEvento_AccionRealizada { Aviso = SAAviso.DeBD(fila, dc), AccionRealizada = accion });

            int orden = dc.SBA_TipoAccions.First(t => t.ID == pendiente.IDTipoAccion).Orden;
            SBA_TipoAccion siguiente = dc.SBA_TipoAccions.Where(t => t.IDTipoAviso == fila.IDTipoAviso && t.Orden > orden).OrderBy(t => t.Orden).FirstOrDefault();
            if (siguiente != null)
                NuevaAccionPendiente(dc, fila, disparo, siguiente);
            else
                FinalizarDisparo(dc, fila, disparo);
        }

        private void FinalizarDisparo(BDDataContext dc, SBA_Aviso fila, SBA_DisparoAviso disparo)
        {
            disparo.Vivo = false;
            if (fila.LeerProgramacion()?.SiguienteFechaDisparo() == null)
                fila.Vivo = false;
            dc.SubmitChanges();
            SAAviso aviso = SAAviso.DeBD(fila, dc);
            _Responder(new SAEvento_DisparoAvisoFinalizado { Aviso = aviso, DisparoAviso = Disparo(disparo) });
            if (!fila.Vivo)
                _Responder(new SAEvento_AvisoFinalizado { Aviso = aviso });
        }

        private static string Valores(Clases.NewSistemaCodificaciones.MotivosCodificacion.SAMotivoCodificacion motivo)
        {
            return motivo == null ? null : string.Join("\n", motivo.ListaParametros.Select(p => p.ID + "=" + p.ValorSerializable));
        }

        // Each codification is recorded; a task's codification ends that task's firing.
        private void Codificar(BDDataContext dc, List<SACodificacion> codificaciones)
        {
            foreach (SACodificacion c in codificaciones)
            {
                SBA_DisparoAviso disparo = c.Tipo == SACodificacion.TipoElementoCodificado.Tarea
                    ? dc.SBA_DisparoAvisos.FirstOrDefault(d => d.ID == c.IdentificadorQualeto && d.Vivo) : null;
                dc.SBA_Codificacions.InsertOnSubmit(new SBA_Codificacion
                {
                    Fecha = c.FechaCodificacion,
                    Tipo = (int)c.Tipo,
                    IDPersonalCodificador = c.IDPersonalCodificador,
                    IDPaciente = c.IDPaciente,
                    IDZona = c.IDZona,
                    IDTerminal = c.IDTerminal,
                    IDTipoMotivoAccion = c.MotivoCodificacion?.ID,
                    IDAviso = disparo?.IDAviso,
                    UUIDInternoPresencia = c.UUIDInternoPresencia,
                    ValoresParametros = Valores(c.MotivoCodificacion),
                    Observaciones = c.Observaciones
                });
                dc.SubmitChanges();
                if (disparo != null)
                {
                    dc.SBA_AccionPendientes.DeleteAllOnSubmit(dc.SBA_AccionPendientes.Where(p => p.IDDisparoAviso == disparo.ID));
                    FinalizarDisparo(dc, disparo.SBA_Aviso, disparo);
                }
            }
        }

        // Each minute: avisos whose programme is due fire, and pending actions past their aviso's expected end are reported.
        private void Comprobar(BDDataContext dc)
        {
            foreach (SBA_Aviso fila in dc.SBA_Avisos.Where(a => a.Vivo).ToList())
                Disparar(dc, fila);
            foreach (SBA_AccionPendiente pendiente in dc.SBA_AccionPendientes.ToList())
            {
                SBA_DisparoAviso disparo = dc.SBA_DisparoAvisos.First(d => d.ID == pendiente.IDDisparoAviso);
                TimeSpan? fin = disparo.SBA_Aviso.HoraFinEsperada;
                if (fin != null && disparo.Fecha.Date + fin.Value < DateTime.Now)
                    _Responder(new SAEvento_FechaFinEsperadaSuperada
                    {
                        AccionPendiente = new SAAccion_Pendiente { IDAccionPendiente = pendiente.ID, IDTipoAccion = pendiente.IDTipoAccion, DisparoAviso = Disparo(disparo), FechaFinEsperadaSuperada = true }
                    });
            }
        }
    }
}
