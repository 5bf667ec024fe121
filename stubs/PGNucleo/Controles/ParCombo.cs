// Stand-in for PGNucleo's ParCombo (host framework): a text/value pair for combos and lists.
namespace PGNucleo
{
    public class ParCombo
    {
        public ParCombo(string texto, object valor)
        {
            Texto = texto;
            Valor = valor;
        }

        public string Texto { get; set; }
        public object Valor { get; set; }

        public override string ToString() => Texto;
    }
}
