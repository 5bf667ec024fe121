// Stand-in for BD's SBA_TipoTrabajador row: a worker type (nurse, doctor, cleaning, maintenance) with its touch-screen permissions.
using System.Data.Linq;

namespace BD
{
    public class SBA_TipoTrabajador : EntidadBD
    {
        public enum EnumTipoSistema
        {
            Enfermera = 1,
            Enfermeras = Enfermera,
            Medico = 2,
            Medicos = Medico,
            Limpieza = 3,
            Mantenimiento = 4
        }

        public enum EnumTipoTrabajadorUsoEnAvisos
        {
            Enfermera = 1,
            Medico = 2,
            Limpieza = 3,
            Mantenimiento = 4
        }

        public int ID { get; set; }
        public string Nombre { get; set; }

        public EntitySet<SBA_PantallaTactilPermiso_TipoTrabajador> SBA_PantallaTactilPermiso_TipoTrabajadors =>
            Varios<SBA_PantallaTactilPermiso_TipoTrabajador>(p => p.IDTipoTrabajador == ID);
    }
}
