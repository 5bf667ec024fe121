// Stand-in for PAComun's Configuracion_ModuloGestionAvisoss: the aviso module's settings (per operator post, by IP), kept in its PGT_Modulo row.
using System.Collections.Generic;
using System.Linq;
using BD;
using PGNucleo;

namespace PAComun.Clases
{
    public class Configuracion_ModuloGestionAvisoss : PGObjetoSerializableXML
    {
        public class Configuracion_PuestoOperador
        {
            public bool SonidosActivados { get; set; } = true;
        }

        public Dictionary<string, Configuracion_PuestoOperador> Puestos { get; set; } = new Dictionary<string, Configuracion_PuestoOperador>();

        public void EscribirEnBD(PGConfiguracion.TipoConfiguracion tipo, int id)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                dc.PGT_Modulos.First(m => m.ID == id).EscribirConfiguracion(this);
                dc.SubmitChanges();
            }
        }
    }
}
