// Stand-in for PAComun's SAPresencia (alarm-system domain): a person's presence in a zone, read by a device, from a SBA_Presencia row.
using BD;
using System;
using System.Linq;

namespace PAComun.Clases.NewSistemaCodificaciones.Presencia
{
    public class SAPresencia
    {
        // How the presence was identified (SBA_Presencia.TipoPresenciaInicio).
        public enum TipoIdentificacion
        {
            Unknown = 0,
            Enfermera = 1,
            Medico = 2,
            Limpieza = 3,
            Desknown = 4
        }

        public enum TipoPresencia
        {
            inicio,
            actualizacion,
            fin
        }

        public Guid UUIDInternoPresencia { get; set; }
        public TipoPresencia Accion { get; set; }
        public TipoIdentificacion TipoIdentificacionInicio { get; set; }
        public int? TipoTrabajador { get; set; }
        public int? IdTrabajador { get; set; }
        public int IdTerminal { get; set; }
        public int? IdRecursoInicio { get; set; }
        public int? IdZonaInicio { get; set; }
        public int? IdZonaActualizacion { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime? FechaActualizacion { get; set; }
        public DateTime? FechaFin { get; set; }

        // An open presence was last seen at its FechaFin; without a known worker, the worker type is the one its identification says.
        public static SAPresencia DeBD(SBA_Presencia presencia)
        {
            return new SAPresencia
            {
                UUIDInternoPresencia = presencia.UUIDInterno,
                Accion = presencia.Abierta ? TipoPresencia.actualizacion : TipoPresencia.fin,
                TipoIdentificacionInicio = (TipoIdentificacion)presencia.TipoPresenciaInicio,
                TipoTrabajador = presencia.Contexto?.TRA_Trabajadors.FirstOrDefault(t => t.IDPersona == presencia.IDPersonal)?.GetTipoTrabajador()?.ID
                                 ?? presencia.TipoPresenciaInicio,
                IdTrabajador = presencia.IDPersonal,
                IdTerminal = presencia.IDTerminal,
                IdRecursoInicio = presencia.IDRecursoInicio,
                IdZonaInicio = presencia.IDZona,
                IdZonaActualizacion = presencia.IDZona,
                FechaInicio = presencia.FechaInicio,
                FechaActualizacion = presencia.FechaFin,
                FechaFin = presencia.Abierta ? (DateTime?)null : presencia.FechaFin
            };
        }
    }
}
