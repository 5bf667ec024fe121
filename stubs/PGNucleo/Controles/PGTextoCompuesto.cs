// Stand-in for PGNucleo's PGTextoCompuesto (host framework): a title, a description and "field: value" sections, shown in grids and labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PGNucleo
{
    public class PGTextoCompuesto
    {
        public PGTextoCompuesto()
        {
        }

        public PGTextoCompuesto(string titulo)
        {
            Titulo = titulo;
        }

        public PGTextoCompuesto(string titulo, string descripcion) : this(titulo)
        {
            Descripcion = descripcion;
        }

        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public object Tag { get; set; }
        public List<Apartado> Apartados { get; set; } = new List<Apartado>();

        public void AñadirApartado(string id, string campo, string valor) => Apartados.Add(new Apartado(valor) { ID = id, Campo = campo });

        public Apartado ApartadoPorID(string id) => Apartados.FirstOrDefault(a => a.ID == id);

        public bool ContieneApartado(string id) => ApartadoPorID(id) != null;

        public void ActualizarApartado(string id, string valor)
        {
            Apartado apartado = ApartadoPorID(id);
            if (apartado != null)
                apartado.Valor = valor;
        }

        public override string ToString() =>
            string.Join(Environment.NewLine, new[] { Titulo, Descripcion }.Concat(Apartados.Select(a => a.ToString())).Where(s => !string.IsNullOrEmpty(s)));

        public class Apartado
        {
            public Apartado(string valor)
            {
                Valor = valor;
            }

            internal string ID { get; set; }
            public string Campo { get; set; }
            public string Valor { get; set; }

            public override string ToString() => string.IsNullOrEmpty(Campo) ? Valor : Campo + ": " + Valor;
        }

        public class ParametrosPintado
        {
            public Image BolaApartado { get; set; }
            public Color ColorSombra { get; set; } = Color.Black;
            public Color ColorTexto { get; set; } = Color.Black;
            public bool DibujarSombra { get; set; }
            public StringFormat FormatoTexto { get; set; }
            public Font FuenteNormal { get; set; } = SystemFonts.DefaultFont;
            public Font FuenteTitulo { get; set; } = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            public int MargenX { get; set; } = 4;
            public int MargenY { get; set; } = 4;
        }
    }
}
