/*
 * Edits one task-coding item in a dialog without touching it until the caller asks for the result.
 * On load, the client, zone and reason combos are filled from the lists and data context the
 * caller set. The item's current values are then copied in, and each field is shown, hidden or
 * made mandatory according to Configuracion. Choosing another reason rebuilds a second field
 * manager inside _PanelParametros, with one field per active parameter of that reason. The caller
 * is expected to set Item, DC, the lists, IDTipoTrabajador and Configuracion before the form
 * loads. It then calls ValidarDatos and, if that passes, LeerDatosDeControles, which is the only
 * step that writes to Item and its parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.SistemaAvisos;
using PGNucleo;
using static PGNucleo.GestorClase;

namespace Modulo_Avisos.Ventanas
{
    public partial class FEditarAccionARealizar : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public Clases.ItemCodificar Item { get; set; }
        public BDDataContext DC { get; set; }
        public List<ParCombo> ListaClientes { get; set; }
        public List<ParCombo> ListaZonas { get; set; }
        public int? IDHabitacion { get; set; }
        public int IDTipoTrabajador { get; set; }
        public SAConfiguracionTipoAccion Configuracion { get; set; }

        /// <summary>
        /// Reason currently shown in the parameter panel; it becomes Item.Motivo on
        /// LeerDatosDeControles and may be a freshly loaded reason rather than the item's own.
        /// </summary>
        private SAMotivoCodificacion _Motivo;
        private GestorClase _GCParametros = new GestorClase();

        public FEditarAccionARealizar()
        {
            InitializeComponent();
        }

        private void FEditarAccionARealizar_Load(object sender, EventArgs e)
        {
            // Motivos de tareas del tipo de trabajador (todos con -1), y el que ya tuviera la tarea
            int? idMotivoTarea = Item.Motivo?.ID;
            // Because && binds tighter than ||, the item's current reason is kept even when it is
            // inactive or unlinked, so the stored value stays selectable. Other reasons must be
            // active and, unless IDTipoTrabajador is -1, linked to that worker type for the
            // task-coding action. Example: an inactive reason 5 already on the item still appears.
            var motivos = DC.SBA_TipoMotivoAccions.Where(x => x.ID == idMotivoTarea || x.Activo == true && (IDTipoTrabajador == -1
                || x.SBA_TipoMotivoAccion_TipoTrabajadors.Any(t => t.IDTipoTrabajador == IDTipoTrabajador && t.IDTipoAccion == (int)SBA_TipoAccion.EnumTipoAccion.Codificacion_Tarea)));
            ((CampoCombo)_GCAccion["CLIENTE"]).SetDataSource(ListaClientes, "Texto", "Valor");
            ((CampoCombo)_GCAccion["ZONA"]).SetDataSource(ListaZonas, "Texto", "Valor");
            ((CampoCombo)_GCAccion["MOTIVO"]).SetDataSource(motivos.Select(x => new ParCombo(x.Nombre, x.ID)).ToList(), "Texto", "Valor");
            _GCAccion["CLIENTE"].Valor = Item.Cliente?.ID;
            // When the item has no zone, the room passed in by the caller is preselected.
            _GCAccion["ZONA"].Valor = Item.IDZona ?? IDHabitacion;
            _GCAccion["MOTIVO"].Valor = Item.Motivo?.ID;
            _GCAccion["OBSERVACIONES"].Valor = Item.Observaciones;
            Requerir("CLIENTE", Configuracion.EdicionReferencia);
            Requerir("MOTIVO", Configuracion.EdicionMotivo);
            Requerir("OBSERVACIONES", Configuracion.EdicionObservaciones);
            // Builds the parameter fields for the item's own reason, so its stored parameter
            // values are shown.
            MostrarMotivo(Item.Motivo);
            // Subscribing only after the initial values are set keeps those assignments from
            // reaching the handler.
            _GCAccion.ValorCambiado += _GCAccion_ValorCambiado;
        }

        /// <summary>
        /// No hides the field, Si shows it and makes it mandatory, and any other value shows it as
        /// optional.
        /// </summary>
        private void Requerir(string campo, SAConfiguracionTipoAccion.TipoRequerimiento requerimiento)
        {
            _GCAccion[campo].Visible = requerimiento != SAConfiguracionTipoAccion.TipoRequerimiento.No;
            _GCAccion[campo].Obligatorio = requerimiento == SAConfiguracionTipoAccion.TipoRequerimiento.Si;
        }

        private void _GCAccion_ValorCambiado(object sender, Campo campo, EventArgs e)
        {
            if (campo.Nombre != "MOTIVO")
                return;
            int? idMotivo = (int?)campo.Valor;
            // A cleared combo gives an empty parameter panel. Reselecting the item's original
            // reason reuses Item.Motivo, so its stored values come back. Any other ID loads a new
            // reason from the database, with a usage built from a null notice.
            MostrarMotivo(idMotivo == null ? null : idMotivo == Item.Motivo?.ID ? Item.Motivo
                : SAMotivoCodificacion.DeBD(DC.SBA_TipoMotivoAccions.First(x => x.ID == idMotivo), new UsoDelTipoMotivoAccion((SBA_Aviso)null), true));
        }

        // Un campo por parámetro activo del motivo, con su valor
        private void MostrarMotivo(SAMotivoCodificacion motivo)
        {
            _Motivo = motivo;
            // The old manager is detached and disposed before the replacement is built, so the
            // panel never holds two.
            _PanelParametros.Controls.Remove(_GCParametros);
            _GCParametros?.Dispose();
            // The header joins a resource text with the reason name; with a null reason the name
            // part is empty.
            _GCParametros = new GestorClase { Name = "_GCParametros", Dock = DockStyle.Fill, TextoCabecera = Properties.Resources.Codificar_Motivo + " " + motivo?.Nombre };
            // Only active parameters get a field; a null reason yields an empty manager that is
            // still added to the panel.
            foreach (SAParametroCodificacion p in motivo?.ListaParametros.Where(x => x.Activo) ?? Enumerable.Empty<SAParametroCodificacion>())
            {
                Campo campo;
                // The multi-select test must come before the plain list test, because a list
                // configuration would match both. Any configuration that is not a list, number or
                // text becomes a checkbox. Example: Minimo -10 with Decimales 2 allows both
                // negatives and decimals.
                if (p.ConfiguracionParametro is SAConfigParametroCodificacionLista lista && lista.SeleccionMultiple)
                    campo = new CampoComboCheck { DataSource = lista.ListaValores, DisplayMember = "Texto", ValueMember = "ID" };
                else if (p.ConfiguracionParametro is SAConfigParametroCodificacionLista listaSimple)
                    campo = new CampoCombo { DataSource = listaSimple.ListaValores, DisplayMember = "Texto", ValueMember = "ID" };
                else if (p.ConfiguracionParametro is SAConfigParametroCodificacionNumerico numerico)
                    campo = new CampoNumero { Minimo = numerico.Minimo, Maximo = numerico.Maximo, PermitirDecimales = numerico.Decimales > 0, PermitirNegativos = numerico.Minimo < 0 };
                else if (p.ConfiguracionParametro is SAConfigParametroCodificacionTexto texto)
                    campo = new CampoTexto { Tamano = texto.LongitudMaxima };
                else
                    campo = new CampoCheck();
                campo.Nombre = p.Nombre;
                campo.Obligatorio = p.Obligatorio;
                // The parameter is kept in Tag so LeerDatosDeControles can write the edited value
                // back to it.
                campo.Tag = p;
                // A single combo shows the first ID of the stored List<int>, or null when the
                // value is not such a list.
                campo.Valor = campo is CampoCombo ? (p.Valor as List<int>)?.FirstOrDefault() : p.Valor;
                _GCParametros.Configuracion.Add(campo);
            }
            _PanelParametros.Controls.Add(_GCParametros);
        }

        public bool ValidarDatos()
        {
            // The non-short-circuit & runs both validations, so errors are marked in both managers
            // even when the first one fails.
            return _GCAccion.ValidarCampos() & _GCParametros.ValidarCampos();
        }

        // Los valores sólo pasan a la tarea al aceptar: al cancelar no hay nada que restaurar
        public bool RestaurarValoresParametros()
        {
            return true;
        }

        public void LeerDatosDeControles()
        {
            // A multi-select value becomes a list of ints. A single combo value is wrapped in a
            // one-element list, or stays null when nothing is chosen. Other values are stored as
            // they are.
            foreach (Campo campo in _GCParametros.Configuracion)
            {
                ((SAParametroCodificacion)campo.Tag).Valor = campo is CampoComboCheck ? ((List<object>)campo.Valor).Cast<int>().ToList()
                    : campo is CampoCombo && campo.Valor != null ? new List<int> { (int)campo.Valor } : campo.Valor;
            }
            int? idCliente = (int?)_GCAccion["CLIENTE"].Valor;
            // The client is rebuilt as a Cliente actor from the chosen ID, or cleared when none is
            // chosen.
            Item.Cliente = idCliente == null ? null : SAActorAviso.De(SATipoActor.Cliente, idCliente.Value);
            Item.IDZona = (int?)_GCAccion["ZONA"].Valor;
            Item.Motivo = _Motivo;
            Item.Observaciones = (string)_GCAccion["OBSERVACIONES"].Valor;
        }
    }
}
