// Stand-in for PGNucleo's PGCampoBusqueda_Cadena (host framework): a text search field; as a condition it matches any part of the
// column, ignoring case and accents.
using System.Globalization;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda_Cadena : PGCampoBusqueda
    {
        public PGCampoBusqueda_Cadena(string campo, string titulo) : this(campo, titulo, null)
        {
        }

        public PGCampoBusqueda_Cadena(string campo, string titulo, string valorInicial)
        {
            Campo = campo;
            Titulo = titulo;
            Valor = valorInicial;
        }

        public override string CondicionSQL()
        {
            if (!TieneValor || EsParametro)
            {
                return null;
            }
            return Campo + " LIKE " + Literal("%" + Valor + "%");
        }

        protected override bool CumpleValor(object valor)
        {
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(valor.ToString(), Valor.ToString(), CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
        }
    }
}
