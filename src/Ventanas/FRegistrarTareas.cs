/*
 * Lets a user record the work done on a visit: it shows the presences, the pending tasks and the
 * actions already done, each in its own grid, with every row's Tag holding the object it displays.
 * The caller sets DC, Item, the lists and the zone and client ids before the form loads. On load,
 * the zones and clients linked to the room are read from the database into lists that feed the
 * edit dialog, the title is set, and the grids are filled. Pending and new tasks pass through the
 * FEditarAccionARealizar dialog before they reach the done grid. Afterwards ValidarControles
 * checks that grid, and LeerDatosDeControles copies the selected presence and the done items into
 * public properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PGNucleo;
using PGNucleo.Controles;

namespace Modulo_Avisos.Ventanas
{
    public class FRegistrarTareas : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region new public

        /// <summary>
        /// Task tied to the current alarm. A pending task with the same IDDisparoAviso is placed in
        /// the done grid at load, and the delete handler refuses to remove it.
        /// </summary>
        public Clases.ItemCodificar Item { get; set; }

        public BDDataContext DC { get; set; }

        /// <summary>
        /// Read once on load. Its items go to the pending grid, except the one matching Item.
        /// </summary>
        public List<Clases.ItemCodificar> ListaTareasPendientes { get; set; } = new List<Clases.ItemCodificar>();

        /// <summary>
        /// Filled by LeerDatosDeControles from the rows of the done grid.
        /// </summary>
        public List<Clases.ItemCodificar> ListaAccionesRealizadas { get; set; } = new List<Clases.ItemCodificar>();

        public List<SAPresencia> ListaPresencias { get; set; } = new List<SAPresencia>();

        public SAPresencia PresenciaSeleccionada
        {
            get { return this._Presencia; }
        }

        public bool EsSupervisorGlobal { get; set; }

        public bool AsociarPresenciaACodificacion { get; set; }

        /// <summary>
        /// Only passed on to the edit dialog; -1 is kept when the caller sets nothing.
        /// </summary>
        public int IDTipoTrabajador { get; set; } = -1;

        public int? IDCliente { get; set; }

        public int? IDHabitacion { get; set; }

        public int? IDZona { get; set; }

        public PAComun.SistemaAvisos.SAConfiguracionTipoAccion Configuracion { get; set; }

        #endregion
        #region Privados

        /// <summary>
        /// Zones and clients linked to the room, built on load and handed to every edit dialog as
        /// its choices.
        /// </summary>
        private List<ParCombo> ListaClientesEnHabitacion = new List<ParCombo>();
        private List<ParCombo> ListaZonasEnHabitacion = new List<ParCombo>();
        /// <summary>
        /// Worker-type names keyed by ID, used to describe each presence.
        /// </summary>
        private List<ParCombo> TiposTrabajador = new List<ParCombo>();
        private SAPresencia _Presencia;
        /// <summary>
        /// Day/month/year with 24-hour time and seconds, used for presence and task dates.
        /// </summary>
        const string FORMATO_FECHA = "dd/MM/yyyy HH:mm:ss";
        /// <summary>
        /// Built on load from IDCliente and used as the default client of newly created actions.
        /// </summary>
        private PAComun.SistemaAvisos.SAActorAviso Cliente;
        #endregion
        #region Funciones

        public FRegistrarTareas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false after showing a message when the done grid is empty, when any item has no
        /// Motivo, or when an active mandatory parameter of its Motivo has no value. Checks stop at
        /// the first failing row.
        /// </summary>
        public bool ValidarControles()
        {
            if (_DGVActividadRealizada.Rows.Count == 0)
            {
                // NO HAY TAREAS
                PGMessageBox.Error(Modulo_Avisos.Properties.Resources.Codificar_Error_NoTarea);
                return false;
            }

            foreach (DataGridViewRow row in _DGVActividadRealizada.Rows)
            {
                Clases.ItemCodificar item = row.Tag as Clases.ItemCodificar;
                if (item.Motivo == null)
                {
                    PGMessageBox.Avisar(Modulo_Avisos.Properties.Resources.Codificar_ErrorTareaSinMotivo);
                    return false;
                }

                // Inactive parameters are skipped even if marked mandatory.
                var parametroObligatorioSinRellenar = item.Motivo.ListaParametros.FirstOrDefault(x => x.Activo && x.Obligatorio && x.Valor == null);
                if (parametroObligatorioSinRellenar != null)
                {
                    PGMessageBox.Avisar("El parámetro " + parametroObligatorioSinRellenar.Nombre + " es obligatorio pero no se le ha asignado valor");
                    return false;
                }
            }
            return true;
        }

        public void LeerDatosDeControles()
        {
            // The grid allows only one selected row. With none selected, _Presencia keeps its
            // earlier value.
            if (_DGVPresencias.SelectedRows.Count > 0)
            {
                this._Presencia = _DGVPresencias.SelectedRows[0].Tag as SAPresencia;
            }

            // Appends to whatever ListaAccionesRealizadas already holds rather than replacing it.
            foreach (DataGridViewRow row in _DGVActividadRealizada.Rows)
            {
                ListaAccionesRealizadas.Add(row.Tag as Clases.ItemCodificar);
            }
        }

        #endregion



        private void FRegistrarTareas_Load(object sender, EventArgs e)
        {
            // Cargar combos
            TiposTrabajador = DC.SBA_TipoTrabajadors.Select(x => new ParCombo(x.Nombre, x.ID)).ToList();

            // Starts null and is assigned on both branches below before the client query uses it.
            List<int> listaClientes = null;
            if (IDCliente.HasValue)
            {
                this.Cliente = PAComun.SistemaAvisos.SAActorAviso.De(PAComun.SistemaAvisos.SATipoActor.Cliente, IDCliente.Value);
            }
            // Without a room, the zone is used as the room for the lookups below and for the edit
            // dialog.
            if (!IDHabitacion.HasValue)
            {
                IDHabitacion = IDZona;
            }

            // En caso de zona, buscar las zonas relacionadas con ella, incluyendo padres e hijos
            if (IDHabitacion != null)
            {
                // IDS de zonas padres e hijos
                List<int> lista = DC.PLA_LeerZonasHijas(IDHabitacion).Select(x => x.IDZona).Where(x => x != null).Cast<int>().ToList();
                // The room itself is added to its related zones so it also appears as a choice.
                lista.Add(IDHabitacion.Value);

                ListaZonasEnHabitacion = DC.PLA_Zonas.Where(x => lista.Contains(x.ID)).Select(x => new ParCombo(x.Nombre, x.ID)).ToList();

                // Buscar los clientes relacionados
                listaClientes = DC.PLA_LeerClientesEnZona(IDHabitacion).Select(x => x.IDCliente).Where(x => x != null).Cast<int>().ToList();
            }
            else
            {
                // NO hay Zona, sólo cliente
                ListaZonasEnHabitacion = new List<ParCombo>();
                // Without a zone, the only client candidate is IDCliente, or none at all.
                listaClientes = IDCliente.HasValue ? new List<int>() { IDCliente.Value } : new List<int>();

            }

            // Lista de clientes que están en la casa
            ListaClientesEnHabitacion = DC.PAC_Personas.Where(x => listaClientes.Contains(x.ID)).Select(x => new ParCombo(x.NombreCompleto, x.ID)).ToList();

            // En caso de que la zona seleccionad o no esté en la lista de zonas en la habitación, añadirla a la lista
            if (IDZona.HasValue)
            {
                // Makes sure the chosen zone is always offered. For example, with IDZona 7 missing
                // from the room's list, zone 7 is read and appended.
                if (!ListaZonasEnHabitacion.Select(x => (int)x.Valor).Contains(IDZona.Value))
                {
                    BD.PLA_Zona zona = DC.PLA_Zonas.FirstOrDefault(x => x.ID == IDZona.Value);
                    if (zona != null)
                        ListaZonasEnHabitacion.Add(new ParCombo(zona.Nombre, zona.ID));
                }
            }

            // En caso de que el cliente seleccionado no esté en la lista de clientes en la habitación, hacer lo mismo
            if (IDCliente.HasValue)
            {
                if (!ListaClientesEnHabitacion.Select(x => (int)x.Valor).Contains(IDCliente.Value))
                {
                    BD.PAC_Persona cliente = DC.PAC_Personas.FirstOrDefault(x => x.ID == IDCliente.Value);
                    if (cliente != null)
                        ListaClientesEnHabitacion.Add(new ParCombo(cliente.NombreCompleto, cliente.ID));
                }
            }

            // Title priority: the room's name, then the first zone, then the client, then a
            // generic unknown label.
            if (IDHabitacion != null)
            {

                _LTitulo.Text = Modulo_Avisos.Properties.Resources.Codificar_RegistroEn + " " + ListaZonasEnHabitacion.FirstOrDefault(x => (int)x.Valor == IDHabitacion).Texto;
            }
            else if (ListaZonasEnHabitacion.Count > 0)
            {
                _LTitulo.Text = Modulo_Avisos.Properties.Resources.Codificar_RegistroEn + " " + ListaZonasEnHabitacion.FirstOrDefault().Texto;
            }
            else if (Cliente != null)
            {
                _LTitulo.Text = Modulo_Avisos.Properties.Resources.Codificar_RegistroDe + " " + ListaClientesEnHabitacion.FirstOrDefault(x => (int)x.Valor == Cliente.ID);

            }
            else
            {
                _LTitulo.Text = Modulo_Avisos.Properties.Resources.Codificar_RegistroDe + " " + Modulo_Avisos.Properties.Resources.FGestionAlarmas_Desconocido;

            }
            // Presences are described with TiposTrabajador, which was loaded at the start of this
            // method.
            CargarPresenciasEnLista();
            CargarTareasPendientes();
        }


        /// <summary>
        /// Carga la lista de presencias de esta codificación
        /// </summary>
        private void CargarPresenciasEnLista()
        {
            _DGVPresencias.Rows.Clear();

            foreach (var presencia in ListaPresencias)
            {
                // Adds one empty row and returns its index, which the code below fills.
                int nuevaFila = _DGVPresencias.Rows.Add(1);
                PGTextoCompuesto texto = new PGTextoCompuesto();

                if (presencia.IdTrabajador.HasValue)
                {
                    texto.Titulo = DC.PAC_Personas.FirstOrDefault(x => x.ID == presencia.IdTrabajador).NombreCompleto;
                }
                else
                {
                    texto.Titulo = "Sin identificar";
                }

                // A type missing from TiposTrabajador falls back to fixed text.
                texto.Descripcion = TiposTrabajador.FirstOrDefault(x => (int)x.Valor == (int)presencia.TipoTrabajador.Value)?.Texto ?? "Tipo de trabajador Desconocido";
                texto.AñadirApartado("ENTRADA", Modulo_Avisos.Properties.Resources.Presencia_Entrada, presencia.FechaInicio.ToString(FORMATO_FECHA));
                if (presencia.FechaFin.HasValue)
                {
                    texto.AñadirApartado("SALIDA", Modulo_Avisos.Properties.Resources.Presencia_Salida, presencia.FechaFin.Value.ToString(FORMATO_FECHA));
                }
                else
                {
                    // A presence without an end time still gets an empty exit section.
                    texto.AñadirApartado("SALIDA", Modulo_Avisos.Properties.Resources.Presencia_Salida, "");
                }
                // The Tag is what LeerDatosDeControles reads back as the selected presence.
                _DGVPresencias.Rows[nuevaFila].Tag = presencia;
                _DGVPresencias.Rows[nuevaFila].Cells[CPresencia.Name].Value = texto;
            }
        }

        /// <summary>
        /// Carga la lista de tareas pendientes según los avisos existentes
        /// </summary>
        private void CargarTareasPendientes()
        {
            // Limpiar lista
            _DGVTareasPendientes.Rows.Clear();

            // The pending grid is cleared, but the done grid is not.
            foreach (Clases.ItemCodificar item in ListaTareasPendientes)
            {
                // On a match, Item itself (not the list entry) goes straight to the done grid, so
                // it never appears as pending.
                if (Item?.IDDisparoAviso == item.IDDisparoAviso)
                {
                    // Ya existe un aviso para la tarea a realizar, pasarla directamente a tareas realizadas
                    InsertarCodificacionRealizada(_DGVActividadRealizada.Rows.Add(1), Item);
                }
                else
                {
                    InsertarTareaPendiente(item);
                }
            }

        }

        private void InsertarTareaPendiente(Clases.ItemCodificar item)
        {
            // Stores the item in the row's Tag so the edit handler can read it back.
            int nuevaFila = _DGVTareasPendientes.Rows.Add(1);

            _DGVTareasPendientes.Rows[nuevaFila].Tag = item;
            _DGVTareasPendientes.Rows[nuevaFila].Cells[CFecha.Name].Value = item.Fecha?.ToString(FORMATO_FECHA);
            _DGVTareasPendientes.Rows[nuevaFila].Cells[CTareaPendiente.Name].Value = item.ToTextoCompuesto(DC);
            // Shows the Motivo's image at 56x56, or a 1x1 bitmap made from the Alarma resource.
            if (item.Motivo?.Imagen != null)
                _DGVTareasPendientes.Rows[nuevaFila].Cells[CPendienteFoto.Name].Value = item.Motivo.Imagen.GenerarBitmapDeImagen(new Size(56, 56));
            else
                _DGVTareasPendientes.Rows[nuevaFila].Cells[CPendienteFoto.Name].Value = PAComun.Properties.Resources.Alarma.GenerarBitmapDeImagen(new Size(1, 1));
        }

        private void _PanelTareasPendientes_BotonEditarPulsado(object sender)
        {
            // Acts only on exactly one selected row.
            if (_DGVTareasPendientes.SelectedRows.Count != 1)
                return;

            if (_DGVTareasPendientes.SelectedRows[0].Index < 0)
                return;

            Clases.ItemCodificar item = _DGVTareasPendientes.SelectedRows[0].Tag as Clases.ItemCodificar;
            // The task moves to the done grid only if the user accepts the dialog. Cancelling
            // leaves it pending.
            if (RellenarCodificacion(item))
            {
                // The row is removed while it is still selected, and the same item object is then
                // re-added to the done grid.
                _DGVTareasPendientes.Rows.RemoveAt(_DGVTareasPendientes.SelectedRows[0].Index);
                InsertarCodificacionRealizada(_DGVActividadRealizada.Rows.Add(1), item);
            }

        }

        /// <summary>
        /// Returns the edit dialog's accept result.
        /// </summary>
        private bool RellenarCodificacion(Clases.ItemCodificar item)
        {
            if (EditarItemCodificar(item))
                return true;
            return false;
        }

        /// <summary>
        /// Fills an existing row at idRow. New rows pass the index from Rows.Add, and edits pass
        /// the row's own index to redraw it.
        /// </summary>
        private void InsertarCodificacionRealizada(int idRow, Clases.ItemCodificar item)
        {
            DataGridViewRow nuevaFila = _DGVActividadRealizada.Rows[idRow];

            // Por estética, hacer el fondo de color verde muy claro
            nuevaFila.DefaultCellStyle.BackColor = RGBHSL.SetBrightness(Color.FromArgb(255, 34, 180, 27), 0.9);

            nuevaFila.Tag = item;
            nuevaFila.Cells[CAccionRealizada.Name].Value = item.ToTextoCompuesto(DC);
            if (item.Motivo?.Imagen != null)
                nuevaFila.Cells[CAccionRealizadaFoto.Name].Value = item.Motivo.Imagen.GenerarBitmapDeImagen(new Size(56, 56));
            else
                nuevaFila.Cells[CAccionRealizadaFoto.Name].Value = PAComun.Properties.Resources.Alarma.GenerarBitmapDeImagen(new Size(1, 1));
        }

        /// <summary>
        /// A new action starts with the form's client and zone as defaults and is added only if the
        /// dialog is accepted.
        /// </summary>
        private void _PanelActividadRealizada_BotonNuevoPulsado(object sender)
        {
            Clases.ItemCodificar item = new Clases.ItemCodificar();
            item.Cliente = Cliente;
            item.IDZona = IDZona;
            if (EditarItemCodificar(item))
            {
                InsertarCodificacionRealizada(_DGVActividadRealizada.Rows.Add(1), item);
            }
        }

        private void _PanelActividadRealizada_BotonEditarPulsado(object sender)
        {
            if (_DGVActividadRealizada.SelectedRows.Count != 1)
                return;

            if (_DGVActividadRealizada.SelectedRows[0].Index < 0)
                return;

            // The item is edited in place, so its row is redrawn whatever the dialog returns.
            Clases.ItemCodificar item = _DGVActividadRealizada.SelectedRows[0].Tag as Clases.ItemCodificar;
            EditarItemCodificar(item);
            InsertarCodificacionRealizada(_DGVActividadRealizada.SelectedRows[0].Index, item);
        }

        /// <summary>
        /// Deleting an action that came from an alarm returns it to the pending grid. The exception
        /// is Item's task, which only gets a warning.
        /// </summary>
        private void _PanelActividadRealizada_BotonEliminarPulsado(object sender)
        {
            if (_DGVActividadRealizada.SelectedRows.Count != 1)
                return;

            if (_DGVActividadRealizada.SelectedRows[0].Index < 0)
                return;

            // Si tenía id de aviso volver a añadirlo a la lista de tareas
            if ((_DGVActividadRealizada.SelectedRows[0].Tag as Clases.ItemCodificar).IDDisparoAviso != null)
            {
                if (Item != null && (_DGVActividadRealizada.SelectedRows[0].Tag as Clases.ItemCodificar).IDDisparoAviso == Item.IDDisparoAviso)
                {
                    // Error: Estás intentando borrar una tarea predefinida que no has codificado, en ese caso no hay marcha atrás y debes declinarla
                    PGMessageBox.Avisar(Modulo_Avisos.Properties.Resources.Codificar_ErrorTareaNoCodificada);
                    // Returning here leaves the row in the done grid.
                    return;
                }
                else
                    InsertarTareaPendiente(_DGVActividadRealizada.SelectedRows[0].Tag as Clases.ItemCodificar);
            }
            // Runs both for actions created by hand and for those moved back to pending.
            _DGVActividadRealizada.Rows.RemoveAt(_DGVActividadRealizada.SelectedRows[0].Index);
        }

        /// <summary>
        /// Shows FEditarAccionARealizar inside a modal dialog, with this form's data context, zone
        /// and client lists, room, worker type and configuration. On accept, the edited values are
        /// read into the item. Both forms are disposed before the result is returned.
        /// </summary>
        private bool EditarItemCodificar(Clases.ItemCodificar item)
        {
            FEditarAccionARealizar fEditarAccionARealizar = new FEditarAccionARealizar();
            fEditarAccionARealizar.Item = item;
            fEditarAccionARealizar.DC = this.DC;
            fEditarAccionARealizar.ListaClientes = ListaClientesEnHabitacion;
            fEditarAccionARealizar.ListaZonas = ListaZonasEnHabitacion;
            fEditarAccionARealizar.IDHabitacion = IDHabitacion;
            fEditarAccionARealizar.IDTipoTrabajador = IDTipoTrabajador;
            fEditarAccionARealizar.Configuracion = this.Configuracion;
            PGDialogoModal dialogo = new PGDialogoModal();
            // The dialog calls these handlers on accept and cancel, and their boolean results go
            // back to it.
            dialogo.OnAceptar += Dialogo_OnAceptar;
            dialogo.OnCancelar += Dialogo_OnCancelar;
            bool resultado = dialogo.Mostrar(Modulo_Avisos.Properties.Resources.Codificar_Editar, "", fEditarAccionARealizar);
            if (resultado)
                fEditarAccionARealizar.LeerDatosDeControles();
            fEditarAccionARealizar.Dispose();
            dialogo.Dispose();
            return resultado;
        }

        /// <summary>
        /// Restores the edit form's parameter values on cancel and returns that method's result.
        /// </summary>
        private bool Dialogo_OnCancelar(object sender)
        {
            return ((sender as PGDialogoModal).Control as FEditarAccionARealizar).RestaurarValoresParametros();

        }

        /// <summary>
        /// Returns the edit form's own validation, so invalid data is reported by that form.
        /// </summary>
        private bool Dialogo_OnAceptar(object sender)
        {
            return ((sender as PGDialogoModal).Control as FEditarAccionARealizar).ValidarDatos();
        }

        #region Diseñador

        /// <summary>
        /// Holds designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private PGDataGridEnPanel _DGVPresencias;
        private PGDataGridViewColumn_Extra CPresencia;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGControlPanelGestion _PanelTareasPendientes;
        private PGDataGridEnPanel _DGVTareasPendientes;
        private PGControlPanelGestion _PanelActividadRealizada;
        private PGDataGridEnPanel _DGVActividadRealizada;
        private PGDataGridViewColumn_Extra pgDataGridViewColumn_Extra1;
        private DataGridViewImageColumn CAccionRealizadaFoto;
        private PGDataGridViewColumn_Extra CAccionRealizada;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LTitulo;
        private DataGridViewImageColumn CPendienteFoto;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn CFecha;
        private PGDataGridViewColumn_Extra CTareaPendiente;

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. All three grids are read-only with single, whole-row selection, which
        /// is why SelectedRows[0] is the one chosen row. The pending panel shows only Edit, the
        /// done panel shows New, Edit and Delete, and the Load event is wired to
        /// FRegistrarTareas_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRegistrarTareas));
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this._DGVPresencias = new PGDataGridEnPanel();
            this.CPresencia = new PGDataGridViewColumn_Extra();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._LTitulo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._PanelActividadRealizada = new PGControlPanelGestion();
            this._DGVActividadRealizada = new PGDataGridEnPanel();
            this.CAccionRealizadaFoto = new DataGridViewImageColumn();
            this.CAccionRealizada = new PGDataGridViewColumn_Extra();
            this._PanelTareasPendientes = new PGControlPanelGestion();
            this._DGVTareasPendientes = new PGDataGridEnPanel();
            this.CPendienteFoto = new DataGridViewImageColumn();
            this.CFecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.CTareaPendiente = new PGDataGridViewColumn_Extra();
            this.pgDataGridViewColumn_Extra1 = new PGDataGridViewColumn_Extra();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPresencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this._PanelActividadRealizada.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVActividadRealizada)).BeginInit();
            this._PanelTareasPendientes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTareasPendientes)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroupBox1
            // 
            resources.ApplyResources(this.kryptonGroupBox1, "kryptonGroupBox1");
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this._DGVPresencias);
            this.kryptonGroupBox1.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kryptonGroupBox1.Values.Heading = resources.GetString("kryptonGroupBox1.Values.Heading");
            // 
            // _DGVPresencias
            // 
            this._DGVPresencias.AllowUserToAddRows = false;
            this._DGVPresencias.AllowUserToDeleteRows = false;
            this._DGVPresencias.AllowUserToResizeRows = false;
            this._DGVPresencias.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVPresencias.ColumnHeadersVisible = false;
            this._DGVPresencias.Columns.AddRange(new DataGridViewColumn[] {
            this.CPresencia});
            resources.ApplyResources(this._DGVPresencias, "_DGVPresencias");
            this._DGVPresencias.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPresencias.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVPresencias.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPresencias.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPresencias.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPresencias.MultiSelect = false;
            this._DGVPresencias.Name = "_DGVPresencias";
            this._DGVPresencias.ReadOnly = true;
            this._DGVPresencias.RowHeadersVisible = false;
            this._DGVPresencias.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVPresencias.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._DGVPresencias.SuspenderRepintado = false;
            // 
            // CPresencia
            // 
            this.CPresencia.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.CPresencia, "CPresencia");
            this.CPresencia.Name = "CPresencia";
            this.CPresencia.ReadOnly = true;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._LTitulo);
            this.kryptonPanel1.Controls.Add(this._PanelActividadRealizada);
            this.kryptonPanel1.Controls.Add(this._PanelTareasPendientes);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox1);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _LTitulo
            // 
            this._LTitulo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            resources.ApplyResources(this._LTitulo, "_LTitulo");
            this._LTitulo.Name = "_LTitulo";
            this._LTitulo.Values.Text = resources.GetString("_LTitulo.Values.Text");
            // 
            // _PanelActividadRealizada
            // 
            this._PanelActividadRealizada.BackColor = System.Drawing.Color.Transparent;
            this._PanelActividadRealizada.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelActividadRealizada, "_PanelActividadRealizada");
            this._PanelActividadRealizada.BotonBajarVisible = false;
            this._PanelActividadRealizada.BotonEditarEnabled = false;
            this._PanelActividadRealizada.BotonEditarVisible = true;
            this._PanelActividadRealizada.BotonEliminarEnabled = false;
            this._PanelActividadRealizada.BotonEliminarVisible = true;
            this._PanelActividadRealizada.BotonExtra1Enabled = true;
            this._PanelActividadRealizada.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelActividadRealizada.BotonExtra1Imagen")));
            this._PanelActividadRealizada.BotonExtra1Visible = false;
            this._PanelActividadRealizada.BotonExtra2Enabled = true;
            this._PanelActividadRealizada.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelActividadRealizada.BotonExtra2Imagen")));
            this._PanelActividadRealizada.BotonExtra2Visible = false;
            this._PanelActividadRealizada.BotonNuevoEnabled = true;
            this._PanelActividadRealizada.BotonNuevoVisible = true;
            this._PanelActividadRealizada.BotonSubirEnabled = false;
            this._PanelActividadRealizada.BotonSubirVisible = false;
            this._PanelActividadRealizada.Controls.Add(this._DGVActividadRealizada);
            this._PanelActividadRealizada.Imagen = null;
            this._PanelActividadRealizada.Name = "_PanelActividadRealizada";
            this._PanelActividadRealizada.SoloLectura = false;
            this._PanelActividadRealizada.BotonNuevoPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelActividadRealizada_BotonNuevoPulsado);
            this._PanelActividadRealizada.BotonEliminarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelActividadRealizada_BotonEliminarPulsado);
            this._PanelActividadRealizada.BotonEditarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelActividadRealizada_BotonEditarPulsado);
            // 
            // _DGVActividadRealizada
            // 
            this._DGVActividadRealizada.AllowUserToAddRows = false;
            this._DGVActividadRealizada.AllowUserToDeleteRows = false;
            this._DGVActividadRealizada.AllowUserToResizeRows = false;
            this._DGVActividadRealizada.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVActividadRealizada.Columns.AddRange(new DataGridViewColumn[] {
            this.CAccionRealizadaFoto,
            this.CAccionRealizada});
            resources.ApplyResources(this._DGVActividadRealizada, "_DGVActividadRealizada");
            this._DGVActividadRealizada.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVActividadRealizada.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVActividadRealizada.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVActividadRealizada.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVActividadRealizada.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVActividadRealizada.MultiSelect = false;
            this._DGVActividadRealizada.Name = "_DGVActividadRealizada";
            this._DGVActividadRealizada.ReadOnly = true;
            this._DGVActividadRealizada.RowHeadersVisible = false;
            this._DGVActividadRealizada.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVActividadRealizada.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._DGVActividadRealizada.SuspenderRepintado = false;
            // 
            // CAccionRealizadaFoto
            // 
            resources.ApplyResources(this.CAccionRealizadaFoto, "CAccionRealizadaFoto");
            this.CAccionRealizadaFoto.Name = "CAccionRealizadaFoto";
            this.CAccionRealizadaFoto.ReadOnly = true;
            // 
            // CAccionRealizada
            // 
            this.CAccionRealizada.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.CAccionRealizada, "CAccionRealizada");
            this.CAccionRealizada.Name = "CAccionRealizada";
            this.CAccionRealizada.ReadOnly = true;
            // 
            // _PanelTareasPendientes
            // 
            this._PanelTareasPendientes.BackColor = System.Drawing.Color.Transparent;
            this._PanelTareasPendientes.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelTareasPendientes, "_PanelTareasPendientes");
            this._PanelTareasPendientes.BotonBajarVisible = false;
            this._PanelTareasPendientes.BotonEditarEnabled = false;
            this._PanelTareasPendientes.BotonEditarVisible = true;
            this._PanelTareasPendientes.BotonEliminarEnabled = false;
            this._PanelTareasPendientes.BotonEliminarVisible = false;
            this._PanelTareasPendientes.BotonExtra1Enabled = true;
            this._PanelTareasPendientes.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTareasPendientes.BotonExtra1Imagen")));
            this._PanelTareasPendientes.BotonExtra1Visible = false;
            this._PanelTareasPendientes.BotonExtra2Enabled = true;
            this._PanelTareasPendientes.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTareasPendientes.BotonExtra2Imagen")));
            this._PanelTareasPendientes.BotonExtra2Visible = false;
            this._PanelTareasPendientes.BotonNuevoEnabled = true;
            this._PanelTareasPendientes.BotonNuevoVisible = false;
            this._PanelTareasPendientes.BotonSubirEnabled = false;
            this._PanelTareasPendientes.BotonSubirVisible = false;
            this._PanelTareasPendientes.Controls.Add(this._DGVTareasPendientes);
            this._PanelTareasPendientes.Imagen = null;
            this._PanelTareasPendientes.Name = "_PanelTareasPendientes";
            this._PanelTareasPendientes.SoloLectura = false;
            this._PanelTareasPendientes.BotonEditarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTareasPendientes_BotonEditarPulsado);
            // 
            // _DGVTareasPendientes
            // 
            this._DGVTareasPendientes.AllowUserToAddRows = false;
            this._DGVTareasPendientes.AllowUserToDeleteRows = false;
            this._DGVTareasPendientes.AllowUserToResizeRows = false;
            this._DGVTareasPendientes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTareasPendientes.Columns.AddRange(new DataGridViewColumn[] {
            this.CPendienteFoto,
            this.CFecha,
            this.CTareaPendiente});
            resources.ApplyResources(this._DGVTareasPendientes, "_DGVTareasPendientes");
            this._DGVTareasPendientes.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTareasPendientes.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVTareasPendientes.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTareasPendientes.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTareasPendientes.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTareasPendientes.MultiSelect = false;
            this._DGVTareasPendientes.Name = "_DGVTareasPendientes";
            this._DGVTareasPendientes.ReadOnly = true;
            this._DGVTareasPendientes.RowHeadersVisible = false;
            this._DGVTareasPendientes.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTareasPendientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._DGVTareasPendientes.SuspenderRepintado = false;
            // 
            // CPendienteFoto
            // 
            resources.ApplyResources(this.CPendienteFoto, "CPendienteFoto");
            this.CPendienteFoto.Name = "CPendienteFoto";
            this.CPendienteFoto.ReadOnly = true;
            this.CPendienteFoto.Resizable = DataGridViewTriState.True;
            this.CPendienteFoto.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // CFecha
            // 
            resources.ApplyResources(this.CFecha, "CFecha");
            this.CFecha.Name = "CFecha";
            this.CFecha.ReadOnly = true;
            // 
            // CTareaPendiente
            // 
            this.CTareaPendiente.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.CTareaPendiente, "CTareaPendiente");
            this.CTareaPendiente.Name = "CTareaPendiente";
            this.CTareaPendiente.ReadOnly = true;
            // 
            // pgDataGridViewColumn_Extra1
            // 
            this.pgDataGridViewColumn_Extra1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.pgDataGridViewColumn_Extra1, "pgDataGridViewColumn_Extra1");
            this.pgDataGridViewColumn_Extra1.Name = "pgDataGridViewColumn_Extra1";
            this.pgDataGridViewColumn_Extra1.ReadOnly = true;
            // 
            // FRegistrarTareas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FRegistrarTareas";
            this.Load += new System.EventHandler(this.FRegistrarTareas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVPresencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this._PanelActividadRealizada.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVActividadRealizada)).EndInit();
            this._PanelTareasPendientes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTareasPendientes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
