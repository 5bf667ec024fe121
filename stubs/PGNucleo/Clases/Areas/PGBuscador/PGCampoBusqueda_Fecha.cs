// Stand-in for PGNucleo's PGCampoBusqueda_Fecha (host framework): a date search field; as a condition it matches that day.
using System;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda_Fecha : PGCampoBusqueda
    {
        public PGCampoBusqueda_Fecha(string campo, string titulo, DateTime valorInicial)
        {
            Campo = campo;
            Titulo = titulo;
            Valor = valorInicial;
        }

        public PGFormatoFecha Formato { get; set; }

        public override string Texto
        {
            get { return Valor is DateTime d ? d.ToString(Formato == PGFormatoFecha.ShortDate ? "d" : "g") : ""; }
            set { Valor = DateTime.TryParse(value, out DateTime d) ? (object)d : null; }
        }

        public override string CondicionSQL()
        {
            if (!TieneValor || EsParametro)
            {
                return null;
            }
            DateTime dia = ((DateTime)Valor).Date;
            return Campo + " >= " + Literal(dia) + " AND " + Campo + " < " + Literal(dia.AddDays(1));
        }

        protected override bool CumpleValor(object valor)
        {
            return valor is DateTime d && d.Date == ((DateTime)Valor).Date;
        }
    }
}
