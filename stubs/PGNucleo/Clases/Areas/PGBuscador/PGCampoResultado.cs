// Stand-in for PGNucleo's PGCampoResultado (host framework): a result column of a report or search dialog (hidden when not visible).
namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoResultado
    {
        public PGCampoResultado(string campo, string titulo, bool visible = true)
        {
            Campo = campo;
            Titulo = titulo;
            Visible = visible;
        }

        public string Campo { get; }
        public string Titulo { get; }
        public bool Visible { get; }
        public int Longitud { get; set; }
    }
}
