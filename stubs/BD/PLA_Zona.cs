// Stand-in for BD's PLA_Zona row: a zone of the centre's plan (centre, floor, room, part of a room).
using System.Linq;

namespace BD
{
    public class PLA_Zona : EntidadBD
    {
        internal const int TipoHabitacion = 1;

        public int ID { get; set; }
        public string Nombre { get; set; }
        public int? IDPadre { get; set; }
        public int IDTipoZona { get; set; }
        public bool EsPlano { get; set; }

        public int? IDPadrePLA_Zona
        {
            get => IDPadre;
            set => IDPadre = value;
        }

        public REC_Recurso DaTerminalPorHabitacion(BDDataContext dc)
        {
            return dc.REC_Recursos.FirstOrDefault(r => r.IDZona == ID && r.IDTipoRecurso == REC_TipoRecurso.Terminal);
        }
    }
}
