// Stand-in for BD's SBA_TipoAccion row: an action type of an aviso type (the steps of an aviso, by Orden) and its configuration.
using System.Data.Linq;
using System.Linq;
using PAComun.SistemaAvisos;

namespace BD
{
    public class SBA_TipoAccion : EntidadBD
    {
        public enum EnumTipoAccion
        {
            Codificacion_Tarea = 2
        }

        public enum EnumTipoSistema
        {
            Leido = 1,
            Invalidar = 2,
            Resolver = 3,
            Noleido = 4,
            Validar = 5
        }

        public int ID { get; set; }
        public int IDTipoAviso { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int Orden { get; set; }
        public int Color { get; set; }
        public string TextoAccionRealizada { get; set; }
        public string Configuracion { get; set; }

        public System.Drawing.Color RGBColor => System.Drawing.Color.FromArgb(Color);

        public EntitySet<SBA_TipoMotivoAccion> SBA_TipoMotivoAccions =>
            Varios<SBA_TipoMotivoAccion>(m => m.SBA_TipoMotivoAccion_TipoTrabajadors.Any(a => a.IDTipoAccion == ID));

        public SAConfiguracionTipoAccion LeerConfiguracion()
        {
            return (SAConfiguracionTipoAccion)SerializadorXml.Leer(Configuracion, typeof(SAConfiguracionTipoAccion)) ?? new SAConfiguracionTipoAccion();
        }

        public void EscribirConfiguracion(SAConfiguracionTipoAccion configuracion)
        {
            Configuracion = SerializadorXml.Escribir(configuracion, typeof(SAConfiguracionTipoAccion));
        }
    }
}
