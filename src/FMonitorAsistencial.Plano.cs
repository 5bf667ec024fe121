using PGNucleo;
using PGNucleo.SCN;
using PGNucleo.Controles;
using PGNucleo.Controles.DataGridView_Extra.PGDataGridButtonColumnEnableDisable;

using PAComun;
using PAComun.SistemaAvisos;

using PAComun.Zonas;

using Modulo_Avisos.Clases;

using ComponentFactory.Krypton.Toolkit;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_Avisos
{
    /// <summary>
    /// Panel donde se listan y pintan sobre el plano los avisos generados por un equipo
    /// </summary>
    public partial class FMonitorAsistencial : PGVentanaCliente, PGIFormulario, PGIReceptorEventos
    {
        // ============================================================================
        /// <summary>
        /// Actualiza la informacion de la row de una avisoPintable
        /// </summary>
        /// <param name="op"></param>
        /// <param name="tg"></param>
        private void ActualizarObjetoPintableEnRow(ObjetoPintable op, bool soloIdAviso = false,
            Apartado_GestionAlarmas.TipoGrid tg = Apartado_GestionAlarmas.TipoGrid.Pendientes)
        {
            Control grid = tg == Apartado_GestionAlarmas.TipoGrid.Pendientes ? _DGVListaElementos : _DGVPlanificador;
            //
            if (!soloIdAviso)
            {
                // Realiza todas las comprobaciones
                ActualizarAccionPendienteEnGrid(op, tg);                
            }
            else
            {
                DataGridViewRow drv = RowGridDeObjetoPintable(op, tg);
                if(drv != null)
                {
                    drv.Tag = op; // Actualiza el tag
                    //
                    drv.Cells[tg == Apartado_GestionAlarmas.TipoGrid.Pendientes ? _ColInformacion.Name : _ColInfo.Name].Value = op.InformacionLista.Informacion;
                    // Aqui se actualiza informacion de la programacion
                    if(tg == Apartado_GestionAlarmas.TipoGrid.Creadas)
                    {
                        // The planner grid requires op to be an ObjetoPintableAvisoTarea, or this
                        // line throws.
                        drv.Cells[_ColInfo.Name].Value = (op as ObjetoPintableAvisoTarea).InformacionTareaCreada.Informacion;
                        drv.Cells[_ColProg.Name].Value = (op as ObjetoPintableAvisoTarea).InformacionProgramacion.InformacionProgramacion;
                    }
                    else
                    {
                        drv.Cells[_ColInformacion.Name].Value = op.InformacionLista.Informacion;
                    }
                }
            }
            grid.Refresh();
            grid.PerformLayout();
            //
            ActualizarCabeceraAvisosMostrados();
        }
        // ============================================================================
        /// <summary>
        /// Actualiza la cabecera que indica el numero de avisos en la base de datos
        /// </summary>
        private void ActualizarCabeceraAvisosMostrados()
        {
            // Counts displayable objects only. The category title shows "(n)" only when n is
            // greater than 0.
            _HGListaElementos.ValuesPrimary.Description = "(" + _ListaObjetosPintablesMostrables.Count.ToString() + " " + Properties.Resources.FGestionAlarmas_ElementosPendientes + ")";
            Categorias[_CategoriaLista].Titulo = Properties.Resources.FGestionAlarmas_Lista;
            if (_ListaObjetosPintablesMostrables.Count > 0)
            {
                Categorias[_CategoriaLista].Titulo += " (" + _ListaObjetosPintablesMostrables.Count.ToString() + ")";
            }
        }
        // ============================================================================
        /// <summary>
        /// Selecciona, si existe, la row de un aviso especifico
        /// </summary>
        /// <param name="op"></param>
        private void SeleccionarRowObjetoPintable(ObjetoPintable op, Apartado_GestionAlarmas.TipoGrid tg = Apartado_GestionAlarmas.TipoGrid.Pendientes)
        {
            // Deselecciona todas las rows
            KryptonDataGridView grid = (tg == Apartado_GestionAlarmas.TipoGrid.Pendientes) ? _DGVListaElementos : _DGVPlanificador;
            //
            foreach (DataGridViewRow dgvr in grid.SelectedRows)
            {
                dgvr.Selected = false;
            }
            ActualizarCabeceraAvisosMostrados();
            //
            if (op == null)             return;            
            DataGridViewRow drv = RowGridDeObjetoPintable(op, tg);
            //
            if (drv == null)            return;            
            //
            drv.Selected = true;
            //
            if (!drv.Displayed)
            {
                try
                {
                    grid.FirstDisplayedScrollingRowIndex = drv.Index;
                }
                catch { }
            }
            //
            ActualizarObjetoPintableEnRow(op, false, tg);
        }
        // ============================================================================
        /// <summary>
        /// CLick en la lista de objetosPintables pendientes
        /// Comprueba si se ha realizado un click sobre el boton para indicar que se procesa un aviso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _GridAlarmasPendientes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //
            if (e.RowIndex < 0 || e.ColumnIndex < 0)            return;            
            // Comprueba que no es el administrador
            if(_Realizador is SAActorAviso_Sistema)
            {
                PGMessageBox.Avisar(Properties.Resources.Error_AdministradorNoPuedeRealizarAccion);
                return;
            }
            // 
            if (e.ColumnIndex == _ColPendienteDe.Index)
            {
                ObjetoPintable op = ObjetoPintableDeRowEnGridPendientes(_DGVListaElementos.Rows[e.RowIndex]);
                if(op.BotonAccionVisible)
                {
                    PGDataGridButtonCellEnableDisable d = (PGDataGridButtonCellEnableDisable)_DGVListaElementos.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if(d.Enabled) // si el boton esta habilitado
                    {
                        // IsSubclassOf is strict, so an instance of ObjetoPintableAviso itself
                        // does not trigger the action.
                        if (op.GetType().IsSubclassOf(typeof(ObjetoPintableAviso)))
                        {
                            ActivarAccionObjetoPintable(op as ObjetoPintableAviso);
                        }
                    }
                }
            }
        }
        // ============================================================================
        /// <summary>
        /// MAtiene la alarma que acabamos de seleccionar como seleccionada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _GridAlarmasPendientes_SelectionChanged(object sender, EventArgs e)
        {
            //
            if (_DGVListaElementos.SelectedRows.Count == 0)         return;
            //
            ObjetoPintableActual = ObjetoPintableDeRowEnGridPendientes(_DGVListaElementos.SelectedRows[0]);
        }
        // ============================================================================
        /// <summary>
        /// Busca una zona de la BD a partir de su id
        /// </summary>
        /// <param name="idZona"></param>
        private BD.PLA_Zona BDZonaDeIDZona(int idZona)
        {
            return _BDZonas.FirstOrDefault(z => z.ID == idZona);
        }
        // ============================================================================
        /// <summary>
        /// Obtiene todos los objetosPintablesMostrables contenidos (directamente o en alguna subzona) de idZona
        /// </summary>
        /// <param name="idZona"></param>
        /// <returns></returns>
        private IEnumerable<ObjetoPintable> ObjetosPintablesMostrablesEnZona(int idZona)
        {
            //
            IEnumerable<ObjetoPintable> iop = _ListaObjetosPintablesMostrables.Where(op => op.Zona.Valor != null && (int)op.Zona.Valor == idZona);
            //
            // Busca las avisoPintables de las zonas hijas
            foreach (BD.PLA_Zona z in _BDZonas.Where(z => z.IDPadrePLA_Zona == idZona))
            {
                iop = iop.Union(ObjetosPintablesMostrablesEnZona(z.ID));
            }
            //
            return iop;
        }
        // ============================================================================
        /// <summary>
        /// Obtiene el ObjetoPlano de un ObjetoPintable
        /// </summary>
        /// <param name="op"></param>
        /// <returns></returns>
        private SCNObjeto_Alarma ObjetoPlanoDeObjetoPintable(ObjetoPintable op)
        {
            //
            return _Visor.Escena.Objetos.FirstOrDefault(o => o is SCNObjeto_Alarma && o.Tag == op) as SCNObjeto_Alarma;
        }
        // ============================================================================
        /// <summary>
        /// Selecciona en el plano a un objetoPintable
        /// </summary>
        /// <param name="op"></param>
        private void SeleccionarObjetoPintableEnPlano(ObjetoPintable op)
        {
            //
            ActualizarPropiedadesObjetoPintableEnPlano();
            //
            if (op == null)         return;
            // 
            _Visor.ControlEscena.SuspenderRepintado();
            //
            // Si el objeto no tiene zona, no se hace nada
            if (op.Zona.Valor != null)
            {
                // Busca la zona del objeto
                BD.PLA_Zona z = BDZonaDeIDZona((int)op.Zona.Valor);
                // Busca su zona padre
                int? idZonaPadre = IDZonaPadre(op.Zona.Valor as int?);
                BD.PLA_Zona zonaPadre = null;
                if (idZonaPadre != null)
                {
                    zonaPadre = BDZonaDeIDZona((int)idZonaPadre);
                }
                //
                if (z != null)
                {
                    // Si la avisoPintable se muestra en un plano distinto al actual
                    if (_Visor.ZonaPlanoDeZona(z) != _Visor.BDZonaPlanoActual)
                    {
                        // Lo muestra inicialmente en la zona en la que se crea la avisoPintable
                        _Visor.MostrarPlano(z);
                        if (_Visor.ObjetoDeBDZona(z) == null)
                        {
                            _Visor.MostrarPlano(zonaPadre);
                        }
                        MostrarObjetosPintablesEnPlano();
                    }
                    // 
                    BD.PLA_Zona zp = _VisorNavegador.ZonaPlanoDeZona(z);
                    // Si esta del navegador, no se muestra nada, no se puede mostrar el plano principal
                    if (zp == null)
                    {
                        _VisorNavegador.MostrarPlano(null);
                    }
                    else
                    {
                        // Si no encuentra el plano de la alarma en el navegador, el navegador no muestra nada
                        if (_VisorNavegador.ZonaPlanoDeZona(zp) == null)
                        {
                            _VisorNavegador.MostrarPlano(null);
                        }
                        else
                        {
                            _VisorNavegador.MostrarPlano(zp);
                        }
                    }
                }
            }
            //
            _Visor.ControlEscena.ContinuarRepintado();
            _Visor.ControlEscena.Refresh();
        }
        // ============================================================================
        /// <summary>
        /// ctualiza las propiedades del objetoPintable en el plano
        /// </summary>
        private void ActualizarPropiedadesObjetoPintableEnPlano()
        {
            // Previous and next need at least two displayable objects.
            if (_ListaObjetosPintablesMostrables.Count < 2)
            {
                _BAlarmaSiguiente.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
                _BAlarmaPrevia.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            }
            else
            {
                _BAlarmaSiguiente.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                _BAlarmaPrevia.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
            }
            _HGNavegador.ValuesPrimary.Description = "(" + _ListaObjetosPintablesMostrables.Count.ToString() + " " + Properties.Resources.FGestionAlarmas_Elementos + ")";
            Categorias[_CategoriaPlano].Titulo = Properties.Resources.FGestionAlarmas_Plano;
            if (_ListaObjetosPintablesMostrables.Count > 0)
            {
                Categorias[_CategoriaPlano].Titulo += " (" + _ListaObjetosPintablesMostrables.Count.ToString() + ")";
            }
            string s = Properties.Resources.FGestionAlarmas_ElementoSeleccionado + ": ";
            //
            ObjetoPintable op = _ObjetoPintableActual;
            if (_ObjetoPintableActual == null)
            {
                _HGAlarmaEnPlano.ValuesPrimary.Heading = s + "(" + Properties.Resources.FGestionAlarmas_SinElementosSeleccionados + ")";
                _HGAlarmaEnPlano.ValuesPrimary.Description = "";
                _HAlarma.Values.Heading = "(" + Properties.Resources.FGestionAlarmas_SinElementosSeleccionados + ")";
                _HAlarma.Values.Description = "";
                //
                _PBImagenAlarma.BackgroundImage = null;
                //
                PGTextoCompuesto tc = new PGTextoCompuesto();
                _LPropiedadesAlarma.TextoCompuesto = tc;
                //
                _GBAlarma.StateCommon.Back.Color2 = Color.White;
                _GBAlarma.StateCommon.Border.Color1 = Color.DarkGray;
                _GBAlarma.StateCommon.Border.Color2 = Color.White;
                _GBAlarma.StateCommon.Border.Rounding = 6;
                //
                _BAccionAlarma.Visible = false;
            }
            else
            {
                _GBAlarma.Visible = true;
                //
                _HGAlarmaEnPlano.ValuesPrimary.Heading = s + op.InformacionLista.Informacion.Titulo;
                _HGAlarmaEnPlano.ValuesPrimary.Description = op.InformacionLista.Informacion.Descripcion;
                _HAlarma.Values.Heading = PGUtilidades.CrearParrafo(op.InformacionLista.Informacion.Titulo, 52);
                _HAlarma.Values.Description = op.InformacionLista.Informacion.Descripcion;
                //
                _PBImagenAlarma.BackgroundImage = PGUtilidades.GenerarBitmapDeImagen(op.Imagen, _PBImagenAlarma.ClientSize);
                //
                // Presenta la informacion extra
                PGTextoCompuesto tc = new PGTextoCompuesto();
                tc.Titulo = Properties.Resources.ConsultasAvisos_Informacion + ":";
                //
                tc.Apartados = op.InformacionLista.Informacion.Apartados;
                //
                _LPropiedadesAlarma.TextoCompuesto = tc;
                // Si tiene habilitado el boton
                if (op.BotonAccionVisible)
                {
                    _BAccionAlarma.Visible = true;
                    //
                    if (!op.BotonAccionHabilitado)
                    {
                        _BAccionAlarma.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
                    }
                    else if (op.ProcesandoAccion)
                    {
                        _BAccionAlarma.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
                    }
                    else
                    {
                        _BAccionAlarma.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                    }
                    _BAccionAlarma.Text = op.TextoBotonAccion;
                }
                else
                {
                    _BAccionAlarma.Visible = false;
                }
                //
                _GBAlarma.StateCommon.Back.Color2 = op.ColorNormalInfoPlano;
                _GBAlarma.StateCommon.Border.Color1 = op.ColorOscuroInfoPlano;
                _GBAlarma.StateCommon.Border.Color2 = _GBAlarma.StateCommon.Border.Color1;
                _GBAlarma.StateCommon.Border.Rounding = 6;
                _GBAlarma.Refresh();
                //
                MostrarObjetosPintablesEnPlano();
            }
        }
        // ============================================================================
        /// <summary>
        /// Crea un nuevo objetoPintable en el plano
        /// </summary>
        /// <param name="op"></param>
        private void CrearNuevoObjetoPintableEnPlano(ObjetoPintable op)
        {
            // Busca las alarmas del plano de la zona de la avisoPintable
            if (op.Zona?.Valor != null)
            {
                BD.PLA_Zona z = _BDZonas.FirstOrDefault(zona => zona.ID == (int?)op.Zona?.Valor);

                // Si no la ha encontrado en las zonas existentes, no hace nada
                if (z == null) return;
                //
                MostrarObjetosPintablesEnPlano();
            }
        }
        // ============================================================================
        /// <summary>
        /// Una alarma eliminada deja de mostrarse en el plano
        /// </summary>
        /// <param name="op"></param>
        private void EliminarObjetoPintableEnPlano(ObjetoPintable op)
        {
            //
            ActualizarPropiedadesObjetoPintableEnPlano();
            //
            if (op.Zona?.Valor == null) return;
            //
            BD.PLA_Zona z = _BDZonas.FirstOrDefault(zona => zona.ID == (int)op.Zona.Valor);
            if (z == null) return;
            //
            if (_Visor.BDZonaPlanoActual == _Visor.ZonaPlanoDeZona(z))
            {
                MostrarObjetosPintablesEnPlano();
            }
        }
        // ============================================================================
        /// <summary>
        /// Muestra los objetosPintables en el plano
        /// </summary>
        private void MostrarObjetosPintablesEnPlano()
        {
            //
            if (_Visor.BDZonaPlanoActual == null) return;
            _Visor.ControlEscena.SuspenderRepintado();
            // Elimina las pintadas de alarmas de los objetos del plano
            foreach (SCNObjeto_Zona oZona in _Visor.Escena.Objetos.Where(o => o is SCNObjeto_Zona))
            {
                oZona.Seleccionable = false;
                oZona.Visible = false;
                // Busca las alarmas de la zona
                foreach (SCNObjeto o in oZona.Hijos.Where(h => h is SCNObjeto_Alarma))
                {
                    o.Eliminar();
                }
            }
            // Dibuja las alarmas
            foreach (ObjetoPintable op in _ListaObjetosPintablesMostrables)
            {
                // Solo trata de pintar las que tienen asignada zona
                if (op.Zona?.Valor != null)
                {
                    // Busca la zona de la BD
                    BD.PLA_Zona z = _BDZonas.FirstOrDefault(zona => zona.ID == (int)op.Zona.Valor);
                    //
                    if (z != null)
                    {
                        // Busca el objeto zona en el plano
                        SCNObjeto oZona = _Visor.ObjetoDeBDZona(z);
                        // Si no ha encontrado en el plano la zona, comprueba si esta en algun plano definido en un plano padre
                        if (oZona == null)
                        {
                            // Si la zona no tiene plano, no tiene sentido buscar el plano en una zona hija
                            if (z.IDPadrePLA_Zona == null) continue;
                            z = _Visor.ZonaPadre(z);
                            if (z == null) continue;
                            oZona = _Visor.ObjetoDeBDZona(z);
                            if (oZona == null) continue;
                        }
                        // Hace visible la zona
                        oZona.Visible = true;
                        foreach (SCNObjeto o in oZona.Ascendientes)
                        {
                            o.Visible = true;
                        }
                    }
                }
            }
            //
            foreach (SCNObjeto_Zona oZona in _Visor.Escena.Objetos.Where(o => o is SCNObjeto_Zona && o.Visible))
            {
                // Alarmas contenidas en la zona, sin repetir
                int cuantasAlarmas = _ListaObjetosPintablesMostrables.Count(o => o.Zona?.Valor != null &&
                    ((int)o.Zona.Valor == oZona.BDZona.ID || IDZonaPadre(o.Zona.Valor as int?) == oZona.BDZona.ID));
                // Busca el tamaño y la posicion de las alarmas
                int ncol = cuantasAlarmas;
                //
                float tdx = 0;
                // Tries 1 to 4 rows of square markers. For i rows there are ceil(n/i) columns, and
                // the side is min(70% of the height / i, width / columns). It stops at the first
                // row count that does not give a larger side. Example: a zone 100 wide and 50 high
                // with 6 alarms gives 16.67 for one row and 17.5 for two rows (3 columns). Three
                // rows would give 11.67, so the loop stops at 17.5 with 3 columns. With 0 alarms
                // the division by zero gives infinity in float arithmetic, and no marker is drawn
                // later.
                for (int i = 1; i < 5; i++)
                {
                    int nbloques = cuantasAlarmas / i;
                    if ((float)cuantasAlarmas / (float)i > nbloques)
                    {
                        nbloques++;
                    }
                    float tdxTemp = Math.Min(oZona.Alto * 0.7f / (float)i, oZona.Ancho / (float)nbloques);
                    //
                    if (tdxTemp > tdx)
                    {
                        tdx = tdxTemp;
                        ncol = nbloques;
                    }
                    else
                    {
                        break;
                    }
                }
                //
                if (tdx <= 1) continue;
                int ip = 0;
                foreach (ObjetoPintable av in _ListaObjetosPintablesMostrables.Where(o => o.Zona?.Valor != null &&
                    ((int)o.Zona.Valor == oZona.BDZona.ID
                    || (IDZonaPadre(o.Zona.Valor as int?) == oZona.BDZona.ID
                        && _Visor.ObjetoDeBDZona(_BDZonas.FirstOrDefault(z => z.ID == (int)o.Zona.Valor)) == null)))) // si su plano no es este
                {
                    SCNObjeto_Alarma oSensor = new SCNObjeto_Alarma();
                    oSensor.Tag = av;
                    //
                    oSensor.Seleccionable = true;
                    oSensor.Visible = true;
                    oSensor.Imagen = av.Imagen;
                    oSensor.Seleccionado = ObjetoPintableActual == av;
                    //
                    oSensor.Color = av.ColorMedioInfoPlano;
                    //
                    oSensor.Ancho = tdx - 2;
                    oSensor.Alto = tdx - 2;
                    //
                    int x = ip % ncol;
                    int y = ip / ncol;
                    oSensor.X = tdx * x + 1;
                    oSensor.Y = oZona.Alto * 0.3f + tdx * y + 1;
                    //
                    oZona.AñadirHijo(oSensor);
                    ip++;
                }
            }
            _Visor.ControlEscena.ContinuarRepintado();
            _Visor.ControlEscena.Refresh();
            // 
            // Avisos pintados en bloque en el navegador
            _VisorNavegador.ControlEscena.SuspenderRepintado();
            foreach (SCNObjeto_Zona oZona in _VisorNavegador.Escena.Objetos.Where(o => o is SCNObjeto_Zona))
            {
                // En cada una de las zonas, busca las alarmas y actualiza la informacion
                SCNObjeto o = oZona.Hijos.FirstOrDefault(h => h.ID != null && h.ID.ToString() == "NALARMAS");
                if (o != null)
                {
                    o.Eliminar();
                }
                //
                IEnumerable<ObjetoPintable> lop = ObjetosPintablesMostrablesEnZona(oZona.BDZona.ID);
                oZona.OTexto.TextoCompuesto.Titulo = oZona.BDZona.Nombre;
                if (lop.Count() != 0)
                {
                    o = new SCNObjeto_Imagen(_BMPFondoAlarma);
                    // Square badge at the top right with a 1-unit margin, sized as the smaller of
                    // a sixth of the width and the height minus 2.
                    float tamaño = Math.Min(oZona.Ancho / 6, oZona.Alto - 2);
                    o.Area = new RectangleF(oZona.Ancho - tamaño - 1, 1, tamaño, tamaño);
                    o.ID = "NALARMAS";
                    o.Seleccionable = false;
                    oZona.AñadirHijo(o);
                    //
                    SCNObjeto_Texto oTexto = new SCNObjeto_Texto();
                    oTexto.TextoCompuesto.Titulo = lop.Count().ToString();
                    oTexto.Parametros.ColorSombra = Color.Black;
                    oTexto.Parametros.ColorTexto = Color.White;
                    oTexto.Parametros.MargenX = 4;
                    oTexto.Seleccionable = false;
                    oTexto.Parametros.MargenY = 2;
                    oTexto.Parametros.FormatoTexto.Alignment = StringAlignment.Near;
                    oTexto.Parametros.FormatoTexto.LineAlignment = StringAlignment.Center;
                    oTexto.Parametros.DibujarSombra = true;
                    // The font shrinks with the digit count: 12 up to 9, 11 up to 99, 10 up to
                    // 999, and 8 above that.
                    int mfuente = 12;
                    if (lop.Count() > 9)
                    {
                        oTexto.Parametros.MargenX = 1;
                        mfuente = 11;
                    }
                    if (lop.Count() > 99)
                    {
                        oTexto.Parametros.MargenX = 1;
                        oTexto.Parametros.MargenY = 4;
                        mfuente = 10;
                    }
                    if (lop.Count() > 999)
                    {
                        oTexto.Parametros.MargenX = 1;
                        oTexto.Parametros.MargenY = 6;
                        mfuente = 8;
                    }
                    oTexto.Parametros.FuenteTitulo = new Font("Segoe UI", mfuente, FontStyle.Bold);
                    oTexto.Area = new RectangleF(0, 0, o.Ancho, o.Alto);
                    //
                    o.AñadirHijo(oTexto);
                }
            }
            // Activa el tituloVisor
            if (_Visor.BDZonaSeleccionada != null)
            {
                // The title shows the count for the selected zone's subtree, or the plane name
                // when there are none.
                int col = ObjetosPintablesMostrablesEnZona(_Visor.BDZonaSeleccionada.ID).Count();

                if (col > 0)
                {
                    _Visor.TituloVisor = _Visor.BDZonaSeleccionada.Nombre + ": (" + col.ToString() + " " + Properties.Resources.FGestionAlarmas_Elementos + ")";
                }
                else
                {
                    _Visor.TituloVisor = _Visor.BDZonaPlanoActual.Nombre;
                }
            }
            //
            _VisorNavegador.ControlEscena.ContinuarRepintado();
            _VisorNavegador.ControlEscena.Refresh();
        }
        // ============================================================================
        /// <summary>
        /// Comprueba si el plano correspondiente a la zona se encuentra en alguna de las zonas de orden superior
        /// Para ello recorre hacia arriba las zonas
        /// </summary>
        /// <param name="idZona"></param>
        /// <returns></returns>
        private int? IDZonaPadre(int? idZona)
        {
            // Returns only the direct parent, or null for a null or unknown zone.
            if(idZona == null) return null;
            BD.PLA_Zona z = _BDZonas.FirstOrDefault(zona => zona.ID == idZona);
            //
            if(z == null) return null;
            return z.IDPadre;
        }
        // ============================================================================
        /// <summary>
        /// Muestra la alarma anterior
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _BAlarmaPrevia_Click(object sender, EventArgs e)
        {
            MostrarObjetoPintableAnterior();
        }
    }
}
