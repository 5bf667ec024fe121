/*
 * Shows one warning type (SBA_TipoAviso) in a form and edits it. The caller sets DC and
 * OrigenDatos before the form loads. On Load the worker groups are read from DC.
 * EscribirDatosEnControles then fills the information fields and the configuration fields, which
 * come from the record's configuration object, and lists the record's action types in the grid.
 * Validar checks the inputs, and LeerDatosDeControles copies them back, rewriting the
 * configuration only when a value has changed. Editing an action opens FEditarTipoAccion in a
 * modal dialog and, on acceptance, redraws that row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using PGNucleo;
using BD;

using PAComun;
using PAComun.SistemaAvisos;

namespace Modulo_Avisos
{
    public partial class FInfoTipoAviso : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// The record being edited; it must be assigned before Load, because
        /// EscribirDatosEnControles reads it straight away.
        /// </summary>
        public BD.SBA_TipoAviso OrigenDatos
        {
            get { return tipoAviso; }
            set { this.tipoAviso = value; }
        }

        /// <summary>
        /// Must be set before Load, which queries worker groups from it; it is also handed to each
        /// action editor.
        /// </summary>
        public BD.BDDataContext DC { get => _DC; set => _DC = value; }

        SBA_TipoAviso tipoAviso;
        BDDataContext _DC;
        /// <summary>
        /// Filled in Load and used as the data source of the supervisor-group combo.
        /// </summary>
        List<TRA_GrupoTrabajador> _ListaTrabajadores;
        /// <summary>
        /// Kept from EscribirDatosEnControles so LeerDatosDeControles can compare against it and
        /// write it back to the record.
        /// </summary>
        SAConfiguracionTipoAviso objetoXML;

        public FInfoTipoAviso()
        {
            InitializeComponent();
        }
        public void EscribirDatosEnControles()
        {
            // Replaces the designer's empty object source with the current record so the fields
            // show its values.
            this._GCInformacion.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(SBA_TipoAviso), this.tipoAviso);
            this._GCInformacion.EscribirDatosEnControles();


            //Cargo los valores de la configuración
            objetoXML = tipoAviso.LeerConfiguracion();
            // A record with no stored configuration gets a new instance, so the later reads of
            // objetoXML do not meet null.
            if (objetoXML == null)
            {
                objetoXML = (SAConfiguracionTipoAviso)PGObjetoSerializableXML.CrearInstancia("SAConfiguracionTipoAviso");
            }

            //Ahora añado el campo de Grupo de Supervisor
            GestorClase.CampoCombo CGrupoSupervisor = new GestorClase.CampoCombo
            {
                Nombre = "IDGrupoSupervisor",
                Etiqueta = Properties.Resources.ApartadoConfiguracionAvisos_GrupoSupervisor,
                TextoAyuda = Properties.Resources.ApartadoConfiguracionAvisos_GrupoSupervisor_Desc,               
                Obligatorio = false,
                SoloLectura = false
            };
            // The combo shows each group's Nombre and stores its ID, so Valor is a nullable int
            // ID.
            CGrupoSupervisor.SetDataSource(this._ListaTrabajadores, "Nombre", "ID");
            CGrupoSupervisor.Valor = objetoXML?.IDGrupoSupervisor;

            this._GCConfigAviso.Configuracion.Add(CGrupoSupervisor);


            // The reminder field exists only for the Alarma type; Validar and LeerDatosDeControles
            // repeat this check before touching it.
            if (this.tipoAviso.ID == (int)SBA_TipoAviso.EnumTipoSistema.Alarma)
            {
                //TIEMPO RECORDATORIO PARA LOS AVISOS PENDIENTES
                //Tiempo
                GestorClase.CampoNumero CRecordarAvisos;
                CRecordarAvisos = new GestorClase.CampoNumero();
                CRecordarAvisos.PermitirDecimales = false;
                CRecordarAvisos.PermitirNegativos = false;
                CRecordarAvisos.Nombre = "TiempoRecordatorioAvisosPendientes";
                CRecordarAvisos.Etiqueta = Properties.Resources.RecordarAlarmasPend;
                CRecordarAvisos.TextoAyuda = Properties.Resources.TiempoEnSegundosEntreDosMensajesParaRecordarQueHayAlarmasPendientes;
                CRecordarAvisos.Obligatorio = true;
                CRecordarAvisos.SoloLectura = false;
                CRecordarAvisos.EnOrigenDatos = true;

                // A stored 0 counts as unset and shows the default: stored 0 gives 60, stored 120
                // gives 120.
                if (this.objetoXML.TiempoRecordatorioAvisosPendientes == 0)
                {
                    CRecordarAvisos.Valor = 60;
                }
                else
                {
                    CRecordarAvisos.Valor = this.objetoXML.TiempoRecordatorioAvisosPendientes;
                }


                this._GCConfigAviso.Configuracion.Add(CRecordarAvisos);

            }








            //Cargo las acciones
            foreach (SBA_TipoAccion tipo in this.tipoAviso.SBA_TipoAccions.OrderBy(x => x.Orden))
            {
                // Rows.Add(1) returns the index of the new row, which InsertarFilaTipoAccion then
                // fills; rows follow ascending Orden.
                this.InsertarFilaTipoAccion(this._DGVAcciones.Rows.Add(1), tipo);
            }
        }
        public void LeerDatosDeControles()
        {
            this._GCInformacion.LeerDatosDeControles();


            
            //Actualizo los valores de la configuración

            
            if (this.tipoAviso.ID == (int)SBA_TipoAviso.EnumTipoSistema.Alarma)

            {

                // The value is parsed from its text, which needs it non-null; Validar rejects null
                // first. The configuration is rewritten only when the number differs.
                if (this.objetoXML.TiempoRecordatorioAvisosPendientes != int.Parse(this._GCConfigAviso["TiempoRecordatorioAvisosPendientes"].Valor.ToString()))
                {
                    this.objetoXML.TiempoRecordatorioAvisosPendientes = int.Parse(this._GCConfigAviso["TiempoRecordatorioAvisosPendientes"].Valor.ToString());

                    this.tipoAviso.EscribirConfiguracion(this.objetoXML);
                }

            }



            // Compared as nullable ints, so clearing the combo stores null as the supervisor
            // group.
            if (this.objetoXML.IDGrupoSupervisor != (int?)this._GCConfigAviso["IDGrupoSupervisor"].Valor)
            {
                this.objetoXML.IDGrupoSupervisor = (int?)this._GCConfigAviso["IDGrupoSupervisor"].Valor;
                this.tipoAviso.EscribirConfiguracion(this.objetoXML);
            }

        }
        public bool Validar()
        {
            bool valido = true;

            
            // The result starts from the information-field check, and the reminder checks below
            // can only turn it false.
            valido = this._GCInformacion.ValidarCampos();

            if (this.tipoAviso.ID == (int)SBA_TipoAviso.EnumTipoSistema.Alarma)
            {
                if (this._GCConfigAviso["TiempoRecordatorioAvisosPendientes"].Valor == null)
                {
                    this._GCConfigAviso["TiempoRecordatorioAvisosPendientes"].Error = Properties.Resources.ElCampoEsObligatorioYNoPuedeDejarseVacio;
                    valido = false;
                } else
                    if(int.Parse(this._GCConfigAviso["TiempoRecordatorioAvisosPendientes"].Valor.ToString()) < 3)
                {
                    // Values under 3 are rejected: 2 fails with this error, 3 passes.
                    this._GCConfigAviso["TiempoRecordatorioAvisosPendientes"].Error = Properties.Resources.ElValorMinimoParaEsteCampoEs3Segundos;
                    valido = false;
                }
            }


            return valido;
        }

        private void FInfoTipoAviso_Load(object sender, EventArgs e)
        {
            // The worker list is loaded before the controls are written, because the supervisor
            // combo binds to it.
            this._ListaTrabajadores = _DC.TRA_GrupoTrabajadors.ToList();
            this.EscribirDatosEnControles();
        }

        #region Acciones
        /// <summary>
        /// Fills or redraws a grid row for one action type; the Tag keeps the entity so editing can
        /// recover it from the current row.
        /// </summary>
        private void InsertarFilaTipoAccion(int fila, SBA_TipoAccion tipo)
        {
            //Fila
            DataGridViewRow row = this._DGVAcciones.Rows[fila];
            row.Tag = tipo;

            //Color
            row.Cells["Col_Color"].Value = ExtensionBD.CrearRecuadroColor(tipo.Color, 50, 50);

            //Texto Compuesto
            PGTextoCompuesto texto = new PGTextoCompuesto();
            texto.Titulo = tipo.Nombre;
            texto.Descripcion = tipo.Descripcion;

            SAConfiguracionTipoAccion conf = tipo.LeerConfiguracion();



          
            // Adds an "active" line whose text is Yes or No, taken from the action's own
            // configuration.
            texto.AñadirApartado("", Properties.Resources.FInfoTipoAviso_Activa,conf.Activa ? Properties.Resources.FInfoTipoAviso_Si: Properties.Resources.FInfoTipoAviso_No);

            row.Cells["Info"].Value = texto;


        }
        private void _DGVAcciones_SelectionChanged(object sender, EventArgs e)
        {
            if (this._DGVAcciones.SelectedRows.Count == 0)
                return;
        }

        private void _PanelAcciones_BotonEditarPulsado(object sender)
        {
            EditarTipoAccion();
        }
        private void EditarTipoAccion()
        {
            if (this._DGVAcciones.CurrentRow == null)
                return;

            SBA_TipoAccion tipo = this._DGVAcciones.CurrentRow.Tag as SBA_TipoAccion;
            // On save the same row is redrawn in place from the edited entity.
            if (EditarTipoAccion(Properties.Resources.ApartadoConfiguracionAvisos_EditarTipoAccion, tipo))
            {
                this.InsertarFilaTipoAccion(this._DGVAcciones.CurrentRow.Index, tipo);
            }
        }
        private bool EditarTipoAccion(string titulo, SBA_TipoAccion tipoAccion)
        {
            FEditarTipoAccion f = new FEditarTipoAccion();
            f.OrigenDatos = tipoAccion;
            f.DC = this._DC;

            PGDialogoModal d = new PGDialogoModal();
            // The accept handler returns false when the editor fails validation, so data are read
            // only from a valid editor.
            d.OnAceptar += TipoAccion_OnAceptar;

            bool siguardo = d.Mostrar(titulo, "", f);

            // The dialog is disposed once Mostrar has returned whether the user saved.
            d.Dispose();

            return siguardo;
        }
        private bool TipoAccion_OnAceptar(object sender)
        {
            // The editor is recovered from the dialog's Control, the same FEditarTipoAccion passed
            // to Mostrar.
            FEditarTipoAccion f = (sender as PGDialogoModal).Control as FEditarTipoAccion;
            if (!f.Validar())
                return false;

            f.LeerDatosDeControles();

            return true;
        }
        #endregion

    }
}
