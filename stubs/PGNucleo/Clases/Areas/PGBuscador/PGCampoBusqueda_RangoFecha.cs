// Stand-in for PGNucleo's PGCampoBusqueda_RangoFecha (host framework): a date range (a named range or Desde/Hasta); as a parameter
// "@X" it fills @X_INI and @X_FIN, as a condition it bounds the column.
using System;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda_RangoFecha : PGCampoBusqueda
    {
        public PGCampoBusqueda_RangoFecha()
        {
            Valor = PGConfigInforme.PGConfigInforme.TipoRangoEspecial.Indefinido;
        }

        public PGCampoBusqueda_RangoFecha(string campo, string titulo) : this()
        {
            Campo = campo;
            Titulo = titulo;
        }

        public PGCampoBusqueda_RangoFecha(string campo, string titulo, PGConfigInforme.PGConfigInforme.TipoRangoEspecial valor) : this(campo, titulo)
        {
            Valor = valor;
        }

        public bool Configurable { get; set; }
        public PGFormatoFecha Formato { get; set; }
        public DateTime? Desde { get; set; }
        public DateTime? Hasta { get; set; }

        private DateTime? Inicio
        {
            get
            {
                if (Desde != null || Hasta != null)
                {
                    return Desde;
                }
                return Valor is PGConfigInforme.PGConfigInforme.TipoRangoEspecial.UltimoMes ? DateTime.Today.AddMonths(-1) : (DateTime?)null;
            }
        }

        private DateTime? Fin
        {
            get
            {
                if (Desde != null || Hasta != null)
                {
                    return Hasta;
                }
                return Valor is PGConfigInforme.PGConfigInforme.TipoRangoEspecial.UltimoMes ? DateTime.Today.AddDays(1).AddTicks(-1) : (DateTime?)null;
            }
        }

        public override bool TieneValor
        {
            get { return Inicio != null || Fin != null; }
        }

        public override string Texto
        {
            get { return TieneValor ? Inicio?.ToString("d") + " - " + Fin?.ToString("d") : ""; }
            set
            {
                string[] partes = (value ?? "").Split('-');
                Desde = DateTime.TryParse(partes[0], out DateTime d) ? d : (DateTime?)null;
                Hasta = partes.Length > 1 && DateTime.TryParse(partes[1], out DateTime h) ? h.Date.AddDays(1).AddTicks(-1) : (DateTime?)null;
                Valor = PGConfigInforme.PGConfigInforme.TipoRangoEspecial.Indefinido;
            }
        }

        public override string CondicionSQL()
        {
            if (!TieneValor || EsParametro)
            {
                return null;
            }
            if (Inicio == null)
            {
                return Campo + " <= " + Literal(Fin.Value);
            }
            return Fin == null ? Campo + " >= " + Literal(Inicio.Value) : Campo + " BETWEEN " + Literal(Inicio.Value) + " AND " + Literal(Fin.Value);
        }

        public override string SustituirParametros(string sql)
        {
            return Sustituir(Sustituir(sql, Campo + "_INI", Inicio), Campo + "_FIN", Fin);
        }

        protected override bool CumpleValor(object valor)
        {
            return valor is DateTime d && (Inicio == null || d >= Inicio) && (Fin == null || d <= Fin);
        }
    }
}
