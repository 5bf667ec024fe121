// Stand-in for BD's PGT_Servicio row: a server-side service, with its configuration (any PAComun object, kept as XML).
namespace BD
{
    public class PGT_Servicio : EntidadBD
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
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
