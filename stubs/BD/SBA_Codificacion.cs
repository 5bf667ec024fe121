// Stand-in for BD's SBA_Codificacion row: an activity codified at a terminal or on the monitor (who, for whom, where, which motive).
using System;

namespace BD
{
    public class SBA_Codificacion : EntidadBD
    {
        public int ID { get; set; }
        public DateTime Fecha { get; set; }
        public int Tipo { get; set; }
        public int IDPersonalCodificador { get; set; }
        public int? IDPaciente { get; set; }
        public int? IDZona { get; set; }
        public int? IDTerminal { get; set; }
        public int? IDTipoMotivoAccion { get; set; }
        public int? IDAviso { get; set; }
        public Guid? UUIDInternoPresencia { get; set; }
        public string ValoresParametros { get; set; }
        public string Observaciones { get; set; }
    }
}
