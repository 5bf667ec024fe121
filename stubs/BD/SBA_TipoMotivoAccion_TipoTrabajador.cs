// Stand-in for BD's SBA_TipoMotivoAccion_TipoTrabajador row: a motive assigned to a worker type for an action type.
namespace BD
{
    public class SBA_TipoMotivoAccion_TipoTrabajador : EntidadBD
    {
        public int ID { get; set; }
        public int IDTipoMotivoAccion { get; set; }
        public int? IDTipoTrabajador { get; set; }
        public int IDTipoAccion { get; set; }
    }
}
