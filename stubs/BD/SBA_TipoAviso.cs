// Stand-in for BD's SBA_TipoAviso row: an aviso type (message, task, alarm), its action types and its configuration.
using System.Data.Linq;
using PAComun.SistemaAvisos;

namespace BD
{
    public class SBA_TipoAviso : EntidadBD
    {
        public enum EnumTipoSistema
        {
            Mensaje = 1,
            Tarea = 2,
            Alarma = 3
        }

        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Configuracion { get; set; }

        public EntitySet<SBA_TipoAccion> SBA_TipoAccions => Varios<SBA_TipoAccion>(a => a.IDTipoAviso == ID);

        public SAConfiguracionTipoAviso LeerConfiguracion()
        {
            return (SAConfiguracionTipoAviso)SerializadorXml.Leer(Configuracion, typeof(SAConfiguracionTipoAviso)) ?? new SAConfiguracionTipoAviso();
        }

        public void EscribirConfiguracion(SAConfiguracionTipoAviso configuracion)
        {
            Configuracion = SerializadorXml.Escribir(configuracion, typeof(SAConfiguracionTipoAviso));
        }
    }
}
