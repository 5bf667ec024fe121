// Stand-in for BD's PGT_Modulo row: a module of the application, with its configuration (any PAComun object, kept as XML).
namespace BD
{
    public class PGT_Modulo : EntidadBD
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
