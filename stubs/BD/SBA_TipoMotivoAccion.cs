// Stand-in for BD's SBA_TipoMotivoAccion row: a codification motive, the worker types and actions it is assigned to, and its parameters.
using System.Data.Linq;

namespace BD
{
    public class SBA_TipoMotivoAccion : EntidadBD
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public bool? Activo { get; set; }
        public int Prioridad { get; set; }
        public string CodigoTelefonico { get; set; }
        public int? IDImagen { get; set; }
        public bool RealizarEnHabitacion { get; set; }

        public EntitySet<SBA_TipoMotivoAccion_TipoTrabajador> SBA_TipoMotivoAccion_TipoTrabajadors =>
            Varios<SBA_TipoMotivoAccion_TipoTrabajador>(a => a.IDTipoMotivoAccion == ID);

        public EntitySet<SBA_TipoMotivoAccionParam> SBA_TipoMotivoAccionParams =>
            Varios<SBA_TipoMotivoAccionParam>(p => p.IDTipoMotivoAccion == ID);
    }
}
