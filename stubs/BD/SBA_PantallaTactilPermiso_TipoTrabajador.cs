// Stand-in for BD's SBA_PantallaTactilPermiso_TipoTrabajador row: one touch-screen permission granted or denied to a worker type.
namespace BD
{
    public class SBA_PantallaTactilPermiso_TipoTrabajador : EntidadBD
    {
        public int ID { get; set; }
        public int IDTipoTrabajador { get; set; }
        public int IDTipoPermisoPantallaTactil { get; set; }
        public bool Activo { get; set; }
    }
}
