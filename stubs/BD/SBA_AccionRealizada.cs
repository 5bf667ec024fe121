// Stand-in for BD's SBA_AccionRealizada row: an action done on a firing, by whom, with its motive and observations.
using System;

namespace BD
{
    public class SBA_AccionRealizada : EntidadBD
    {
        public int ID { get; set; }
        public int IDDisparoAviso { get; set; }
        public int IDTipoAccion { get; set; }
        public DateTime Fecha { get; set; }
        public int IDTipoRealizador { get; set; }
        public int IDRealizador { get; set; }
        public int? IDTipoReferencia { get; set; }
        public int? IDReferencia { get; set; }
        public int? IDTipoMotivoAccion { get; set; }
        public string ValoresParametros { get; set; }
        public string Observaciones { get; set; }
    }
}
