/*
 * Lets the user pick a coding motive for a worker type, then view and edit the values of that
 * motive's active parameters. On load, the motive combo is filled from the database and, if a
 * motive was passed in, its parameters are shown. Changing the combo goes through
 * ActualizarInfoMotivoSeleccionado, which reloads the motive when needed and refills the parameter
 * grid. The edit button opens a modal dialog built for the selected parameter's type and writes
 * the result back to the parameter object kept in the row's Tag. Callers read MotivoSeleccionado,
 * check it with ValidarDatos, and can put back the recorded starting values with
 * RestaurarValoresParametros.
 */
using BD;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PAComun.SistemaAvisos;
using PGNucleo;
using System.Data;

namespace Modulo_Avisos
{
    public partial class FParametrosMotivos : KryptonForm
    {
        //Parámetros de entrada
        public SAMotivoCodificacion MotivoSeleccionado { get; internal set; }
        /// <summary>
        /// Decides which motives are offered: a motive is listed only if one of its worker-type
        /// links has this value together with the action type Codificacion_Tarea.
        /// </summary>
        public int? IdTipoTrabajador { get; set; }
        public SAConfiguracionTipoAccion Configuracion { get; set; }

        //Variables de instancia
        private Dictionary<int, object> _ValorParametrosOriginales = new Dictionary<int, object>();

        public FParametrosMotivos()
        {
            InitializeComponent();
        }

        private void FParametrosMotivos_Load(object sender, EventArgs e)
        {
            //Carga los motivos que están activos y que se lanzan en el tipo de trabajador
            List<ParCombo> lista = new List<ParCombo>();
            using (BDDataContext bd = new BDDataContext())
            {
                // Only active motives are read, highest Prioridad first, so the combo shows them
                // in that order; the link check below runs in memory on each loaded motive.
                List<SBA_TipoMotivoAccion> listaMot = bd.SBA_TipoMotivoAccions
                                                        .Where(x => x.Activo == true)
                                                        .OrderByDescending(x => x.Prioridad)
                                                        .ToList();
                foreach (SBA_TipoMotivoAccion motivo in listaMot)
                {
                    //comprueba que tiene entrada en SBA_TipoMotivoAccion_TipoTrabajador (el motivo no es general)
                    // y que este motivo es para un tipo de acción de tipo Avisar (el módulo carga los motivos nada más lanzar el formulario,
                    // por lo que en este punto no está cargado el tipo de acción todavia de ese aviso)
                    if (motivo.SBA_TipoMotivoAccion_TipoTrabajadors.Any(x => x.IDTipoTrabajador == IdTipoTrabajador && x.IDTipoAccion == (int)SBA_TipoAccion.EnumTipoAccion.Codificacion_Tarea))
                        lista.Add(new ParCombo(motivo.Nombre, motivo.ID));
                }
            }

            // The combo field is looked up by the name "MOTIVO" given in the designer; its items
            // are ParCombo pairs, with the motive ID as value and the motive name as display text.
            GestorClase.CampoCombo campo = (GestorClase.CampoCombo)_GCMotivo["MOTIVO"];
            campo.DataSource = lista;
            campo.ValueMember = "Valor";
            campo.DisplayMember = "Texto";

            //no hay motivo seleccionado
            if (MotivoSeleccionado == null)
                campo.Valor = null;
            //El motivo está ya seleccionado (guardado en el aviso) visualizamos sus datos
            else
            {
                // For a preset motive the IDs match, so ActualizarInfoMotivoSeleccionado does not
                // reload it from the database and shows the passed-in object's own parameter
                // values.
                campo.Valor = MotivoSeleccionado.ID;
                ActualizarInfoMotivoSeleccionado(MotivoSeleccionado.ID);
            }
            // The handler is attached only after the initial value is set, so that assignment
            // cannot reach _GCMotivo_ValorCambiado.
            _GCMotivo.ValorCambiado += new GestorClase.Delegate_ValorCambiado(_GCMotivo_ValorCambiado);

            if (MotivoSeleccionado != null)
            {
                // Records the starting value of each active parameter by parameter ID;
                // RestaurarValoresParametros later copies these back.
                List<SAParametroCodificacion> parametrosFiltrados = MotivoSeleccionado.ListaParametros.Where(x => x.Activo == true).ToList();
                foreach (SAParametroCodificacion parametro in parametrosFiltrados)
                {
                    _ValorParametrosOriginales[parametro.ID] = parametro.Valor;
                }
            }
        }

        private void _GCMotivo_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            GestorClase gestor = (GestorClase)sender;
            // Other fields of the gestor are ignored; a cleared combo gives a null ID, which
            // empties the grid.
            if (campo.Nombre != "MOTIVO")
                return;

            int? idMotivo = (int?)((GestorClase.CampoCombo)campo).Valor;
            ActualizarInfoMotivoSeleccionado(idMotivo);
        }

        /// <summary>
        /// Keeps MotivoSeleccionado and the grid in step with the chosen ID: null clears both, a
        /// different ID reloads the motive from the database, and the same ID keeps the current
        /// object with any edited values and only redraws the rows.
        /// </summary>
        private void ActualizarInfoMotivoSeleccionado(int? idMotivo)
        {
            if (!idMotivo.HasValue)
            {
                MotivoSeleccionado = null;
                _DGParametros.Rows.Clear();
                return;
            }

            if (MotivoSeleccionado == null || MotivoSeleccionado.ID != idMotivo)
            {
                // Cleared first so that, if the row is not found, the form ends with no motive and
                // an empty grid after the warning.
                MotivoSeleccionado = null;
                _DGParametros.Rows.Clear();
                using (BDDataContext bd = new BDDataContext())
                {
                    SBA_TipoMotivoAccion motBD = bd.SBA_TipoMotivoAccions.FirstOrDefault(x => x.ID == idMotivo);
                    if (motBD == null)
                    {
                        PGMessageBox.Avisar(Modulo_Avisos.Properties.Resources.Codificar_ErrorMotivo);
                        MotivoSeleccionado = null;
                        return;
                    }
                    // Builds the motive object from the database row with no aviso attached; its
                    // parameters start from whatever DeBD assigns.
                    MotivoSeleccionado = SAMotivoCodificacion.DeBD(motBD, new UsoDelTipoMotivoAccion((SBA_Aviso)null), true);
                }
            }

            _DGParametros.Rows.Clear();
            // One row per active parameter, highest Prioridad first: name, display text of the
            // value, and ID, with the parameter object kept in Tag for the edit handler.
            foreach (SAParametroCodificacion par in MotivoSeleccionado.ListaParametros.Where(x => x.Activo == true).OrderByDescending(x => x.Prioridad))
            {
                int ind = _DGParametros.Rows.Add(par.Nombre, par.InfoValorParametro, par.ID);
                _DGParametros.Rows[ind].Tag = par;

            
                // Each redraw records the values present now as the originals, overwriting by ID;
                // entries are never removed, so values recorded for earlier motives stay in the
                // dictionary.
                _ValorParametrosOriginales[par.ID] = par.Valor;
            }

        }

        /// <summary>
        /// Reports a problem only by throwing an exception with a readable message; on success it
        /// returns without changing anything.
        /// </summary>
        public void ValidarDatos()
        {
            if (MotivoSeleccionado == null)
            {
                // Marks the first field of _GCMotivo, the motive combo, with the mandatory-field
                // message before throwing.
                _GCMotivo[0].Error = String.Format(PGNucleo.Properties.Resources.GestorClase_Obligatorio, _GCMotivo[0].Etiqueta);
                throw new Exception(Modulo_Avisos.Properties.Resources.Codificar_ErrorNoMotivo);
            }

            //Comprobamos que todos los parámetros obligatorios de los parámetros "activos" estén rellenos (la instanciación pone
            //todos los parámetros obligatorios como "activos", aunque en función de los valores seleccionados algún parámetro obligatorio
            //en un momento pueda no mostrarse
            List<SAParametroCodificacion> parObl = MotivoSeleccionado.ListaParametros.Where(p => p.Activo && p.Obligatorio 
                                                                                        && String.IsNullOrEmpty(p.ValorSerializable)).ToList();
            // The names of the missing parameters are joined into one sentence; for missing
            // parameters A, B and C the text is "'A', 'B' y 'C'", and with only A it is "'A'".
            int cantidadParm = parObl.Count;

            if (cantidadParm > 0)
            {
                string errorParametros;
                if (cantidadParm == 1)
                    errorParametros = "'" + parObl[0].Nombre + "'";
         
                 else
                     errorParametros = String.Join(", ", parObl.Take(cantidadParm - 1).Select(p => "'" + p.Nombre + "'")) 
                                        + " y " + "'" + parObl.Last().Nombre + "'";

                throw new Exception("Hay parámetros obligatorios sin rellenar:" + Environment.NewLine + errorParametros + ".");
            }
        }

        /// <summary>
        /// Copies the recorded value back into each parameter of the given motive whose ID was
        /// recorded; parameters without a record are left as they are. A null motive does nothing,
        /// and the result is true in every case.
        /// </summary>
        public bool RestaurarValoresParametros(SAMotivoCodificacion motivo)
        {
            if (motivo != null)
            {
                foreach(SAParametroCodificacion parametro in motivo.ListaParametros)
                {
                    if (_ValorParametrosOriginales.ContainsKey(parametro.ID))
                        parametro.Valor = _ValorParametrosOriginales[parametro.ID];
                }
            }

            return true;
        }

        private void _PGParametros_BotonEditarPulsado(object sender)
        {
            // A null CurrentRow gives -1 through the null-conditional, so the handler also stops
            // when the grid is empty.
            DataGridViewRow dgvr = _DGParametros.CurrentRow;
            //Si no hay fila seleccionada no hacemos nada
            if ((dgvr?.Index ?? -1) < 0)
                return;
            //Obtenemos la fila que se ha seleccionado para ver qué parámetro está editando
            PGControlPanelGestion cpg = (PGControlPanelGestion)sender;
            PGDialogoModal dialogo = new PGDialogoModal();
            SAParametroCodificacion par = (SAParametroCodificacion)dgvr.Tag;
            object objeto = par.Valor;
            // List parameters are edited in a checkbox grid; every other kind goes through a
            // one-field GestorClase chosen by TipoParametro.
            if (par is SAParametroCodificacionLista)
            {
                List<int> lst = new List<int>();
                if (objeto != null)
                    lst = objeto as List<int>;

                SAConfigParametroCodificacionLista config = par.ConfiguracionParametro as SAConfigParametroCodificacionLista;
                KryptonDataGridView kdgv = new KryptonDataGridView();
                KryptonDataGridViewCheckBoxColumn kcol =
                            new KryptonDataGridViewCheckBoxColumn(false);

                kcol.Name = "_CHECK";
                kcol.Resizable = DataGridViewTriState.False;
                kdgv.Columns.Add(kcol);
                kdgv.Columns.Add("_ELEMENTO", "Elemento");
                kdgv.ColumnHeadersVisible = false;

                kdgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                kdgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
                kdgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                kdgv.Columns[1].ReadOnly = true;
                kdgv.Dock = DockStyle.Fill;
                // Whether several items may be checked comes from the configuration;
                // Kdgv_CellClick reads this flag to keep single-choice lists to one checked row.
                kdgv.MultiSelect = config.SeleccionMultiple;

             
                // One row per configured item, checked when its ID is in the current value; the
                // item itself goes in the row Tag so CheckedValues can read its ID.
                foreach (PAComun.Clases.Areas.NewSistemaCodificaciones.MotivosCodificacion.SAParametroCodificacion.SAParametroCodificacionLista.SAConfigParametroCodificacionListaItem dato in config.ListaValores)
                {
                    DataGridViewRow dr = new DataGridViewRow();
                    KryptonDataGridViewCheckBoxCell chkCell = new KryptonDataGridViewCheckBoxCell(false);
                    KryptonDataGridViewTextBoxCell kdgvTexto = new KryptonDataGridViewTextBoxCell();
                    kdgvTexto.Value = dato.Texto;
                    chkCell.Value = lst.Contains(dato.ID);

                    dr.Cells.Add(chkCell);
                    dr.Cells.Add(kdgvTexto);
                    dr.Tag = dato;

                    kdgv.Rows.Add(dr);
                }
                kdgv.RowHeadersVisible = false;
                kdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                kdgv.AllowUserToAddRows = false;
                kdgv.AllowUserToDeleteRows = false;

              
                kdgv.BackgroundColor = Color.HotPink;
                kdgv.CellClick += new DataGridViewCellEventHandler(Kdgv_CellClick);

                dialogo.AutoSize = false;
                dialogo.StartPosition = FormStartPosition.CenterParent;
                dialogo.Size = new Size(400, 200);
                // A false result from Mostrar leaves par.Valor unchanged and the grid row as it
                // was.
                if (!dialogo.Mostrar("Parámetro " + par.Nombre, "", kdgv))
                {
                    dialogo.Dispose();
                    return;
                }

                // An empty selection is stored as null, not as an empty list.
                par.Valor = CheckedValues(kdgv);
            }
            else
            {
                GestorClase gc = new PGNucleo.GestorClase();
                gc.TextoCabecera = Modulo_Avisos.Properties.Resources.Codificar_NuevoValor;
                gc.MostrarCabecera = true;

                GestorClase.Campo campo = null;
                string mensaje = string.Empty;
                switch (par.TipoParametro)
                {
                    case "Texto":
                        string valorTexto = objeto?.ToString() ?? null;
                        campo = new PGNucleo.GestorClase.CampoTexto();
                        (campo as PGNucleo.GestorClase.CampoTexto).Tamano = (par.ConfiguracionParametro as SAConfigParametroCodificacionTexto).LongitudMaxima;
                        // The text field's size comes from the configured maximum length set just
                        // above.
                        campo.Valor = valorTexto;
                        break;

                    case "Numérico":
                        double? valor = null;
                        if (objeto != null)
                            valor = double.Parse(objeto.ToString());
                        campo = new PGNucleo.GestorClase.CampoNumero();
                        var configuracion = par.ConfiguracionParametro as SAConfigParametroCodificacionNumerico;
                        // The label adds the unit when one is set, so a parameter named Largo with
                        // unit m is labelled "Largo (m)".
                        mensaje = par.Nombre ?? "";
                        if (!string.IsNullOrEmpty((par.ConfiguracionParametro as SAConfigParametroCodificacionNumerico)?.Unidad))
                            mensaje += " (" + (par.ConfiguracionParametro as SAConfigParametroCodificacionNumerico)?.Unidad + ")";
                        (campo as PGNucleo.GestorClase.CampoNumero).Maximo = (int)configuracion.Maximo;
                        (campo as PGNucleo.GestorClase.CampoNumero).Minimo = (int)configuracion.Minimo;
                        (campo as PGNucleo.GestorClase.CampoNumero).PermitirNegativos = configuracion.Minimo < 0;
                        (campo as PGNucleo.GestorClase.CampoNumero).PermitirDecimales = configuracion.Decimales > 0;
                        // Maximo and Minimo above are cast to int, so fractional limits are
                        // truncated, e.g. 9.5 becomes 9; negatives are allowed only when Minimo is
                        // below zero, decimals only when Decimales is above zero.
                        campo.Valor = valor;
                        break;

                    case "Selección":
                        campo = new PGNucleo.GestorClase.CampoCheck();
                        bool? val = null;
                        if (objeto != null)
                            val = (bool)objeto;
                        // A missing value is passed on as null rather than as false.
                        campo.Valor = val;
                        break;

                    default:
                        // Unknown types show only a label with an error text; accepting the dialog
                        // still writes that field's Valor to the parameter.
                        campo = new PGNucleo.GestorClase.CampoRotulo(Modulo_Avisos.Properties.Resources.Codificar_Error);
                        break;
                }
                // The label is the unit-extended text for numeric parameters and the parameter
                // name otherwise.
                campo.Etiqueta = (!String.IsNullOrEmpty(mensaje) ? mensaje : par.Nombre) ?? "";
                campo.MostrarEtiqueta = true;
                gc.Configuracion.Add(campo);
                if (!dialogo.Mostrar("Parámetro " + par.Nombre, "", gc))
                {
                    dialogo.Dispose();
                    return;
                }

                // Numeric values are normalised to double by formatting and parsing again, using
                // the current culture.
                objeto = campo.Valor;
                if (objeto != null && par is SAParametroCodificacionNumerico)
                    objeto = double.Parse(objeto.ToString());
                par.Valor = objeto;
            }

            dialogo.Dispose();
            // Only the display cell is refreshed; the object in Tag is already updated, and the
            // recorded originals are not touched.
            _DGParametros.Rows[dgvr.Index].Cells[1].Value = par.InfoValorParametro;
        }

        /// <summary>
        /// Clicking any cell of a row toggles its check, read from EditedFormattedValue so an edit
        /// still in progress counts; header clicks have RowIndex -1 and are ignored.
        /// </summary>
        private void Kdgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            KryptonDataGridView kdgv = (KryptonDataGridView)sender;
            DataGridViewCell dgvc = kdgv[0, e.RowIndex];
            dgvc.Value = !(bool)dgvc.EditedFormattedValue;

            if (kdgv.MultiSelect == true)
                return;

            // For single choice, every other row is cleared, leaving at most the clicked row
            // checked.
            foreach (DataGridViewRow dgvr in kdgv.Rows)
            {
                if (dgvr.Index != e.RowIndex)
                {
                    kdgv[0, dgvr.Index].Value = false;
                }
            }
        }

        /// <summary>
        /// Collects the IDs of checked items from the row Tags, again through EditedFormattedValue;
        /// checked rows with IDs 4 and 7 give [4, 7], and no checked row gives null.
        /// </summary>
        private List<int> CheckedValues(KryptonDataGridView k)
        {
            List<int> tmp = new List<int>();
            foreach(DataGridViewRow row in k.Rows)
            {
                if ((bool)row.Cells[0].EditedFormattedValue == true)
                {
                    tmp.Add(((PAComun.Clases.Areas.NewSistemaCodificaciones.MotivosCodificacion.SAParametroCodificacion.SAParametroCodificacionLista.SAConfigParametroCodificacionListaItem)row.Tag).ID);
                }
            }
            return tmp.Count <= 0 ? null : tmp;
        }
    }
}
