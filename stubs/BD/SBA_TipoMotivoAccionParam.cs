// Stand-in for BD's SBA_TipoMotivoAccionParam row: a parameter of a codification motive (its kind and configuration).
namespace BD
{
    public class SBA_TipoMotivoAccionParam : EntidadBD
    {
        public int ID { get; set; }
        public int IDTipoMotivoAccion { get; set; }
        public string Nombre { get; set; }
        public SBA_TipoMotivoAccionTipoParam.EnumTipoSistema IDTipoParam { get; set; }
        public bool Obligatorio { get; set; }
        public bool Activo { get; set; }
        public int Prioridad { get; set; }
        public string Configuracion { get; set; }

        public object LeerConfiguracion()
        {
            return SerializadorXml.Leer(Configuracion, typeof(object));
        }

        public void EscribirConfiguracion(object configuracion)
        {
            Configuracion = SerializadorXml.Escribir(configuracion, typeof(object));
        }
    }
}
