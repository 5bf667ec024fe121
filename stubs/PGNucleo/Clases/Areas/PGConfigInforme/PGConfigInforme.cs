// Stand-in for PGNucleo's PGConfigInforme (host framework): only its named date ranges, the values of a PGCampoBusqueda_RangoFecha.
namespace PGNucleo.Clases.Areas.PGConfigInforme
{
    public class PGConfigInforme
    {
        public enum TipoRangoEspecial
        {
            Indefinido,
            UltimoMes
        }
    }
}
