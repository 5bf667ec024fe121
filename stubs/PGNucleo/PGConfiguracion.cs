// Stand-in for PGNucleo's PGConfiguracion (host framework): only the kind of configuration a module writes to BD.
namespace PGNucleo
{
    public class PGConfiguracion
    {
        public enum TipoConfiguracion
        {
            Modulo
        }
    }
}
