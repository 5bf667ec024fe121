/*
 * Edits one action-type record through two field managers, one bound to the record and one to a
 * configuration object stored in it. Loading the form writes the record and its configuration into
 * the controls, creating a default configuration when none is stored. Callers then use Validar,
 * which checks only the record's fields, and LeerDatosDeControles, which copies values back.
 */
using PAComun;
using System;
using System.Windows.Forms;

namespace Modulo_Avisos
{
    public partial class FEditarTipoAccion : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        // Origen de datos
        private BD.SBA_TipoAccion _TipoAccion = null;
        private BD.BDDataContext _DC = null;
        private PAComun.SistemaAvisos.SAConfiguracionTipoAccion objetoXML;

        /// <summary>
        /// Must be assigned before the form loads, because the load step reads both the record and
        /// its configuration from it.
        /// </summary>
        public BD.SBA_TipoAccion OrigenDatos
        {
            get { return _TipoAccion; }
            set { _TipoAccion = value; }
        }
        public BD.BDDataContext DC
        {
            get { return _DC; }
            set { _DC = value; }
        }
        public bool PermitirEliminar { get; set; }


        public FEditarTipoAccion()
        {
            InitializeComponent();
        }

        public void LeerDatosDeControles()
        {
            _GCInfo.LeerDatosDeControles();

            _GCConfig.LeerDatosDeControles();
            // The configuration is written back only when one of its fields was edited.
            if (_GCConfig.DatosModificados)
            {
                _TipoAccion.EscribirConfiguracion(objetoXML);
            }
        }

        public bool Validar()
        {
            return _GCInfo.ValidarCampos();
        }

        private void EscribirDatosEnControles()
        {
            // Gestor de clase
            _GCInfo.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(BD.SBA_TipoAccion), _TipoAccion);
            _GCInfo.EscribirDatosEnControles();

            // Configuración
            objetoXML = _TipoAccion.LeerConfiguracion();

            if (objetoXML == null)
            {
                objetoXML = (PAComun.SistemaAvisos.SAConfiguracionTipoAccion)PGNucleo.PGObjetoSerializableXML.CrearInstancia("SAConfiguracionTipoAccion"); // Se crea un objeto por defecto, si no existía la configuración escrita previamente
            }

            _GCConfig.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(objetoXML.GetType(), objetoXML);
            // Fields are rebuilt from the configuration type first, so the TCaducidadMinutos field
            // exists before it is made mandatory and before values are shown.
            _GCConfig.RegenerarConfiguracionDefecto();

            _GCConfig["TCaducidadMinutos"].Obligatorio = true; // Ahora ha de ser obligatorio y no se puede modificar a null
            _GCConfig.EscribirDatosEnControles();

        }


        private void FEditarTipoAccion_Load(object sender, EventArgs e)
        {
            EscribirDatosEnControles();            
        }
    }
}
