/*
 * Pairs an integer ID with a display name inside the monitor form, and offers one shared preset
 * entry.
 */
using System.Windows.Forms;
using PAComun;
using PGNucleo;
using BD;
using ComponentFactory.Krypton.Toolkit;
using System.Data.Linq;
using System.Drawing.Drawing2D;
using Modulo_Avisos.Properties;
using Modulo_Avisos.Clases;
using Modulo_GestionTrabajadores;
using Modulo_GestionClientes;
namespace Modulo_Avisos
{
    public partial class FMonitorAsistencial : PGNucleo.PGVentanaCliente, PGNucleo.PGIFormulario, PGNucleo.PGIReceptorEventos
    {
        public class MiReferencia
        {
            private int _ID;            
            public int ID
            {
                get { return _ID; }
                set { _ID = value; }
            }
            public string Nombre
            {
                get { return _Nombre; }
                set { _Nombre = value; }
            }
            private string _Nombre = "";
            public MiReferencia() { }
            public MiReferencia(int id, string nombre)
            {
                _ID = id;
                _Nombre = nombre;
            }
            /// <summary>
            /// Created once with ID -2 and the resource text wrapped as "(text..)". Buscar returns
            /// this same object every time, so setting its ID or Nombre changes it for every
            /// caller.
            /// </summary>
            private static MiReferencia _Buscar = new MiReferencia(-2, "(" + Modulo_Avisos.Properties.Resources.FGestionAlarmas_Buscar + "..)");
            public static MiReferencia Buscar { get { return _Buscar; } }
        }

    }

}
