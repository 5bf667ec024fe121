// Stand-in for PGNucleo's PGCampoBusqueda_SiNo (host framework): a yes/no search field; no value means either.
namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda_SiNo : PGCampoBusqueda
    {
        public PGCampoBusqueda_SiNo(string campo, string titulo, bool valorInicial)
            : this(campo, titulo, valorInicial, TipoOperadorCampoBusqueda.Igual, true)
        {
        }

        public PGCampoBusqueda_SiNo(string campo, string titulo, object valorInicial, TipoOperadorCampoBusqueda operador, bool permitirNulo)
        {
            Campo = campo;
            Titulo = titulo;
            Valor = valorInicial;
            Operador = operador;
        }

        public override string Texto
        {
            get { return Valor == null ? "" : (bool)Valor ? "Sí" : "No"; }
            set
            {
                string t = (value ?? "").Trim().ToLowerInvariant();
                Valor = t == "sí" || t == "si" || t == "s" || t == "1" || t == "true" ? true : t == "no" || t == "n" || t == "0" || t == "false" ? (object)false : null;
            }
        }
    }
}
