// Stand-in for PGNucleo's PGApartado (host framework): a screen of a module, opened by the host from its form class.
using System;
using System.Drawing;

namespace PGNucleo
{
    public class PGApartado
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public Image Imagen { get; set; }
        public int Posicion { get; set; }
        public Type ClaseFormulario { get; set; }
        public bool AccesibleAUsuarioDeSistema { get; set; }
    }
}
