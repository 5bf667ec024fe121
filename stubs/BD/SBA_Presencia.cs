// Stand-in for BD's SBA_Presencia row: a presence of a person in a zone, read by a device (open while Abierta).
using System;

namespace BD
{
    public class SBA_Presencia : EntidadBD
    {
        public int ID { get; set; }
        public Guid UUIDInterno { get; set; }
        public int? IDPersonal { get; set; }
        public int? IDZona { get; set; }
        public int IDTerminal { get; set; }
        public int? IDRecursoInicio { get; set; }
        public int? IDRecursoFin { get; set; }
        public int TipoPresenciaInicio { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public bool Abierta { get; set; }
    }
}
