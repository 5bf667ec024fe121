// Stand-in for PGNucleo's PGFContenedorCliente (host framework): where the host leaves its container for the module to reach.
namespace PGNucleo
{
    public static class PGFContenedorCliente
    {
        public static PGIContenedorCliente IContenedorCliente { get; set; }
    }
}
