// Stand-in for PGNucleo's PGCampoBusqueda_Numero (host framework): a number search field compared with its operator (= or >=).
namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda_Numero : PGCampoBusqueda
    {
        public PGCampoBusqueda_Numero(string campo, string titulo, object valorInicial)
        {
            Campo = campo;
            Titulo = titulo;
            Valor = valorInicial;
        }

        public override string Texto
        {
            set { Valor = LeerNumero(value); }
        }
    }
}
