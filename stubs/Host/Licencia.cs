// Stand-in for the licence server: it never grants a licence, whatever is asked.
namespace Host
{
    public class Licencia
    {
        public bool ModoDesarrollo { get; } = false;

        public bool Multicentro { get; } = false;

        public bool ComprobarLicenciaModulo(int idModulo)
        {
            return false;
        }
    }
}
