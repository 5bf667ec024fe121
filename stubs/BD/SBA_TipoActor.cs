// Stand-in for BD's SBA_TipoActor row: a kind of actor of an aviso (resident, worker, worker group).
namespace BD
{
    public class SBA_TipoActor : EntidadBD
    {
        public enum EnumTipoSistema
        {
            Cliente = 1,
            cliente = Cliente,
            Personal = 2,
            GrupoTrabajadores = 3
        }

        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
