// Stand-in for BD's SBA_AccionPendiente row: the action a firing is waiting for.
using System;

namespace BD
{
    public class SBA_AccionPendiente : EntidadBD
    {
        public int ID { get; set; }
        public int IDDisparoAviso { get; set; }
        public int IDTipoAccion { get; set; }
        public DateTime Fecha { get; set; }
    }
}
