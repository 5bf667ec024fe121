// Stand-in for PGNucleo's PGFormatoFecha (host framework): how a date field shows its value; the forms spell two formats two ways.
namespace PGNucleo
{
    public enum PGFormatoFecha
    {
        ShortDate,
        DD_MM_YYYY_HH_MM,
        FechaHora_DiaMesAño = DD_MM_YYYY_HH_MM,
        HH_MM,
        Hora = HH_MM
    }
}
