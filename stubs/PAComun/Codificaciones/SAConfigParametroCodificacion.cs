// Stand-in for PAComun's SAConfigParametroCodificacion and its kinds (alarm-system domain): the configuration of a motive
// parameter (limits, length, list items) and its default value, kept as XML in the parameter's row.
using PGNucleo;
using System.Collections.Generic;
using System.Linq;
using ListaItem = PAComun.Clases.Areas.NewSistemaCodificaciones.MotivosCodificacion.SAParametroCodificacion.SAParametroCodificacionLista.SAConfigParametroCodificacionListaItem;

namespace PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion
{
    public class SAConfigParametroCodificacion
    {
        public string ValorPorDefecto { get; set; }

        public virtual PGTextoCompuesto TextoCompuesto => new PGTextoCompuesto("Selección", "Sí / No");
    }

    public class SAConfigParametroCodificacionTexto : SAConfigParametroCodificacion
    {
        public int LongitudMaxima { get; set; } = 100;

        public override PGTextoCompuesto TextoCompuesto
        {
            get
            {
                PGTextoCompuesto texto = new PGTextoCompuesto("Texto");
                texto.AñadirApartado("LONGITUD", "Longitud máxima", LongitudMaxima.ToString());
                return texto;
            }
        }
    }

    public class SAConfigParametroCodificacionNumerico : SAConfigParametroCodificacion
    {
        public double? Minimo { get; set; } = 0;
        public double? Maximo { get; set; } = 9999;
        public int Decimales { get; set; }
        public string Unidad { get; set; }

        public override PGTextoCompuesto TextoCompuesto
        {
            get
            {
                PGTextoCompuesto texto = new PGTextoCompuesto("Numérico", Unidad);
                texto.AñadirApartado("MINIMO", "Mínimo", Minimo?.ToString());
                texto.AñadirApartado("MAXIMO", "Máximo", Maximo?.ToString());
                texto.AñadirApartado("DECIMALES", "Decimales", Decimales.ToString());
                return texto;
            }
        }
    }

    public class SAConfigParametroCodificacionLista : SAConfigParametroCodificacion
    {
        public bool SeleccionMultiple { get; set; }
        public List<ListaItem> ListaValores { get; set; } = new List<ListaItem>();

        public override PGTextoCompuesto TextoCompuesto
        {
            get
            {
                PGTextoCompuesto texto = new PGTextoCompuesto("Lista", SeleccionMultiple ? "Selección múltiple" : "Selección única");
                texto.AñadirApartado("VALORES", "Valores", string.Join(", ", ListaValores.Select(x => x.Texto)));
                return texto;
            }
        }
    }
}
