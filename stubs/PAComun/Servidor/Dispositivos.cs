// Stand-in for the centre's devices (call buttons, presence readers), which tests and tries press: a call raises an alarm aviso
// in the device's zone through the alarm server; a worker's badge read at a room's terminal opens, moves or closes a presence.
using BD;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Eventos;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PAComun.ServicioAlarmas
{
    public class Dispositivos
    {
        private readonly ServidorAvisos _Servidor;
        private readonly Action<PGEvento> _Responder;

        public Dispositivos(ServidorAvisos servidor, Action<PGEvento> responder)
        {
            _Servidor = servidor;
            _Responder = responder;
        }

        public void Llamar(int idRecurso)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                REC_Recurso recurso = dc.REC_Recursos.First(r => r.ID == idRecurso);
                PLA_Zona zona = dc.PLA_Zonas.First(z => z.ID == recurso.IDZona);
                int? idHabitacion = dc.PLA_LeerHabitacionPadreDeZona(zona.ID) ?? zona.ID;
                _Servidor.Recibir(new SAEvento_CrearNuevoAviso
                {
                    Aviso = new SAAviso
                    {
                        IDTipoAviso = (int)SBA_TipoAviso.EnumTipoSistema.Alarma,
                        Origen = SAActorAviso.De(SATipoActor.Recurso, recurso.ID),
                        Destinos = new List<SAActorAviso> { new SAActorAviso_TodosTrabajadores() },
                        IDZona = zona.ID,
                        IDTerminal = dc.PLA_Zonas.First(z => z.ID == idHabitacion).DaTerminalPorHabitacion(dc)?.ID,
                        Texto = "Llamada desde " + zona.Nombre,
                        Prioridad = 1
                    }
                });
            }
        }

        public Guid IniciarPresencia(int idTrabajador, int idZona)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                SBA_Presencia presencia = new SBA_Presencia
                {
                    UUIDInterno = Guid.NewGuid(),
                    IDPersonal = idTrabajador,
                    IDZona = idZona,
                    IDTerminal = dc.PLA_Zonas.First(z => z.ID == idZona).DaTerminalPorHabitacion(dc).ID,
                    IDRecursoInicio = dc.REC_Recursos.FirstOrDefault(r => r.IDPersona == idTrabajador)?.ID,
                    TipoPresenciaInicio = dc.TRA_Trabajadors.First(t => t.IDPersona == idTrabajador).GetTipoTrabajador()?.ID ?? 0,
                    FechaInicio = DateTime.Now,
                    FechaFin = DateTime.Now,
                    Abierta = true
                };
                dc.SBA_Presencias.InsertOnSubmit(presencia);
                dc.SubmitChanges();
                Notificar(presencia, PAEvento_NotificarEstadoPresencias.TipoAccion.Nuevo, SAPresencia.TipoPresencia.inicio);
                return presencia.UUIDInterno;
            }
        }

        public void CambiarPresencia(Guid uuid, int idZona)
        {
            Actualizar(uuid, p => p.IDZona = idZona, PAEvento_NotificarEstadoPresencias.TipoAccion.Modificar, SAPresencia.TipoPresencia.actualizacion);
        }

        public void FinalizarPresencia(Guid uuid)
        {
            Actualizar(uuid, p => p.Abierta = false, PAEvento_NotificarEstadoPresencias.TipoAccion.Finalizar, SAPresencia.TipoPresencia.fin);
        }

        private void Actualizar(Guid uuid, Action<SBA_Presencia> cambio, PAEvento_NotificarEstadoPresencias.TipoAccion accion, SAPresencia.TipoPresencia tipo)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                SBA_Presencia presencia = dc.SBA_Presencias.First(p => p.UUIDInterno == uuid);
                presencia.FechaFin = DateTime.Now;
                cambio(presencia);
                dc.SubmitChanges();
                Notificar(presencia, accion, tipo);
            }
        }

        private void Notificar(SBA_Presencia presencia, PAEvento_NotificarEstadoPresencias.TipoAccion accion, SAPresencia.TipoPresencia tipo)
        {
            SAPresencia modificada = SAPresencia.DeBD(presencia);
            modificada.Accion = tipo;
            _Responder(new PAEvento_NotificarEstadoPresencias { Accion = accion, PresenciaModificada = modificada });
        }
    }
}
