// Stand-in for PAComun's SACodificacion (alarm-system domain): an activity codified by a worker (who, for whom, where, which motive).
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using System;

namespace PAComun.Clases.NewSistemaCodificaciones.CodificacionActividad
{
    public class SACodificacion
    {
        public enum TipoElementoCodificado
        {
            Otro,
            Tarea
        }

        public DateTime FechaCodificacion { get; set; }
        public TipoElementoCodificado Tipo { get; set; }
        public int? IdentificadorQualeto { get; set; }
        public int? IDPaciente { get; set; }
        public int IDPersonalCodificador { get; set; }
        public int? IDTerminal { get; set; }
        public int? IDZona { get; set; }
        public SAMotivoCodificacion MotivoCodificacion { get; set; }
        public Guid? UUIDInternoPresencia { get; set; }
        public string Observaciones { get; set; }
    }
}
