// Stand-in for BD's TRA_Trabajador_GrupoTrabajador row: a worker's membership of a worker group.
namespace BD
{
    public class TRA_Trabajador_GrupoTrabajador : EntidadBD
    {
        public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int IDGrupoTrabajador { get; set; }
    }
}
