// Stand-in for PGNucleo's PGRangoFecha (host framework): a date interval, either end open.
using System;

namespace PGNucleo
{
    public class PGRangoFecha
    {
        public PGRangoFecha()
        {
        }

        public PGRangoFecha(DateTime? desde, DateTime? hasta)
        {
            Desde = desde;
            Hasta = hasta;
        }

        public DateTime? Desde { get; set; }
        public DateTime? Hasta { get; set; }

        public bool EsNulo => Desde == null && Hasta == null;
    }
}
