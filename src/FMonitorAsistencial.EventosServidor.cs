/*
 * Turns notice and presence events received over a socket into paintable objects, and keeps three
 * views of them in step: the pending grid `_DGVListaElementos`, the planner grid
 * `_DGVPlanificador` and the map plan. Each grid row is tied to its object through `Row.Tag`, and
 * rows are found again by scanning those tags. New objects are added to the shared
 * `_ListaObjetosPintables` first, then given a grid row, then drawn on the plan. When nothing is
 * selected, `ObjetoPintableActual` falls back to the first entry of
 * `_ListaObjetosPintablesMostrables`. Removal goes through `EliminarObjetoPintable`.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Modulo_Avisos.Clases;
using Modulo_Avisos.Clases.PermisoRealizarAccion;
using Modulo_GestionTrabajadores;
using PAComun;
using PAComun.Clases;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos;
using PGNucleo;
using PGNucleo.Controles.DataGridView_Extra.PGDataGridButtonColumnEnableDisable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Modulo_Avisos.Apartado_GestionAlarmas;
using System.Runtime.CompilerServices;
using Modulo_GestionClientes;
using System.Data.Linq.SqlClient;
using BD;

namespace Modulo_Avisos
{
    /// <summary>
    /// Esto es una modificación de Apartado_GestionAlarmas para que se adapte más a lo que debe ser técnicamente el monitor.
    /// </summary>
    public partial class FMonitorAsistencial : PGVentanaCliente, PGIFormulario, PGIReceptorEventos
    {
        #region Acciones recibidas por socket.
        /// <summary>
        /// Crea una nueva Row de Tareas programadas si el aviso es de este receptor.
        /// </summary>
        /// <param name="evento"></param>
        /// <returns></returns>
        private bool NuevoAvisoCreado(SAEvento_NuevoAvisoCreado evento)
        {
            // Only task notices whose origin is a person are handled; anything else returns false
            // before the database is opened.
            if (evento.Aviso.IDTipoAviso != (int)TipoTipoAviso.Tarea)
                return false;
            if (!evento.Aviso.Origen.EsPersona)
                return false;

            using (BD.BDDataContext dc = new BD.BDDataContext())
            {
                if (evento.Aviso.IDTipoAviso != (int)TipoTipoAviso.Tarea)
                    return false;

                // The origin is compared with the IDPersona of the worker linked to the session
                // user. If no such worker exists, `?.` yields null and the comparison is false, so
                // no row is added, yet the method still returns true.
                if (evento.Aviso.Origen.ID == dc.TRA_Trabajadors.FirstOrDefault(t => t.IDUsuario == ContenedorCliente.Sesion.IDUsuario)?.IDPersona)
                {
                    // The notice is reloaded by IDAviso, and it only reaches the planner when its
                    // `Vivo` value is true.
                    SBA_Aviso bd_aviso = dc.SBA_Avisos.FirstOrDefault(a => a.ID == evento.Aviso.IDAviso);

                    //No hay que mostrar un aviso que este cancelado/desactivado
                    if (bd_aviso != null && bd_aviso.Vivo == true)
                        NuevaRowPlanificador(ObjetoPintable.CrearObjetoPintable(bd_aviso, _BDZonas, dc, _VisibilidadTiposObjetoPintable, _PermisoRealizarAccion) as ObjetoPintableAvisoTarea);
                }
                PGLog.LogInfoDebug("Fin de creación de nueva alarma");

                // True is returned for every person-originated task, whether or not a planner row
                // was added.
                return true;
            }                
        }

        /// <summary>
        /// Applies a pending action for a trigger. A trigger with no object yet gets one in the
        /// list, the pending grid and the plan. An existing object is updated, or removed when
        /// expired. Returns false exactly when the notice is expired; otherwise returns true after
        /// refreshing the plan and flashing the window.
        /// </summary>
        private bool NuevaAccionPendiente(SAEvento_NuevaAccionPendiente evento)
        {
            using (BD.BDDataContext dc = new BD.BDDataContext())
            {
                //Si el aviso ya ha expirado, no lo muestro pero lo creo
                bool bAvisoNoExpirado;
                // Expiry is worked out once, and it decides the outcome of both the new and the
                // existing branch.
                bAvisoNoExpirado = AvisoNoExpirado(evento);
                if(bAvisoNoExpirado)
                    PGLog.LogInfoDebug(string.Format("Se va a mostrar la aviso con ID {0}", evento.Aviso.IDAviso));
                else
                    PGLog.LogInfoDebug(string.Format("NO se va a mostrar la aviso con ID {0}", evento.Aviso.IDAviso));

                ObjetoPintableAviso op = ObjetoPintableFromIDDisparoAviso(evento.AccionPendiente.DisparoAviso.IDDisparoAviso);

                // ¿Se trata de un nuevo aviso o de uno que estaba agregado?
                if (op == null)  // Nuevo aviso
                {
                    #region Nuevo aviso
                    PGLog.LogInfoDebug(string.Format("El aviso con ID {0} es nuevo", evento.Aviso.IDAviso));

                    if (bAvisoNoExpirado == false)
                    {
                        PGLog.LogInfoDebug("Saliendo de la función sin mostrar el aviso en el monitor");
                        return false;
                    }
                    // This is a direct cast, so if the factory returns some other type an
                    // InvalidCastException is thrown.
                    op = (ObjetoPintableAviso)ObjetoPintable.CrearObjetoPintable(evento.Aviso, _BDZonas, dc, _VisibilidadTiposObjetoPintable, _PermisoRealizarAccion);

                    // The pending action is attached before the row and the plan entry are built,
                    // since both read the object's state.
                    op.AccionPendiente = evento.AccionPendiente;
                    
                    // Only an explicit true sets the exclamation flag; this path never clears it.
                    if(op.AccionPendiente.FechaFinEsperadaSuperada == true)                    
                        op.TieneAdmiracion = true;
                    
                    // The object joins the shared list before its grid row and plan entry are
                    // created.
                    _ListaObjetosPintables.Add(op);

                    // Grid
                    NuevaRowGridPendientes(op);

                    CrearNuevoObjetoPintableEnPlano(op);

                    // The current selection is only filled when empty; it stays null if no object
                    // is displayable.
                    if (ObjetoPintableActual == null)
                        ObjetoPintableActual = _ListaObjetosPintablesMostrables.FirstOrDefault();

                    PGLog.LogInfoDebug("Fin de creación de nueva alarma");
                    #endregion
                }
                else  // El aviso ya estaba en el grid
                {
                    #region Aviso preexistente
                    PGLog.LogInfoDebug(string.Format("El aviso con ID {0} NO es un aviso nuevo", evento.Aviso.IDAviso));

                    // Si era mostrable y el nuevo estado no es para que se muestre lo eliminamos del mapa y del grid
                    if (bAvisoNoExpirado == false)
                    {
                        PGLog.LogInfoDebug(string.Format("Eliminando aviso con ID {0}", evento.Aviso.IDAviso));
                        // Objeto pintable
                        EliminarObjetoPintable(op);
                        return false;
                    }
                    op.AccionPendiente = evento.AccionPendiente;
                    // Clearing the processing flag before the grid refresh lets the row show the
                    // pending text and button again, instead of the "processing request" text.
                    op.ProcesandoAccion = false;
                    // Grid
                    PGLog.LogInfoDebug("Actualizando Grid de alarmas");
                    ActualizarAccionPendienteEnGrid(op);
                    PGLog.LogInfoDebug("Fin actualización de aviso que no es nuevo");
                    #endregion
                }
                //Actualizar el realizador de la acción.
                if (evento.AccionesRealizadas.Count() > 0)
                {
                    PGLog.LogInfoDebug("Actualización del realizador de la acción");
                    op.SetUltimaAccionRealizada(evento.AccionesRealizadas.Last());
                }


                PGLog.LogInfoDebug("Actualizando alarma en plano");
                // Runs for both new and existing objects, so the plan reflects the updated action.
                ActualizarPropiedadesObjetoPintableEnPlano();

                // Actualizamos el grid de tareas si el aviso es de IDTipoAviso tarea
                if (op is ObjetoPintableAvisoTarea)
                    ActualizarTareaCreada(op.Aviso, dc);

                // The window is flashed for every action that is kept on screen.
                PGUtilidades.FlashearVentana(true);
            }
            return true;
        }

        /// <summary>
        /// Función auxiliar que determina si un aviso que cumple las condiciones no debería mostrarse por haber superado su tiempo máximo
        /// de espera (si lo tuviera).
        /// </summary>
        /// <param name="evento"></param>
        /// <returns>True si el aviso es válido y False si expira.</returns>
        private bool AvisoNoExpirado(SAEvento_NuevaAccionPendiente evento)
        {
            // Miramos los tipo de acciones que hay definidos para el tipo de aviso en cuestión
            List<SBA_TipoAccion> listaTipoAcciones = ObjetoPintableAviso.ListaTipoAccionDeAviso.Select(x => x.Value).Where(x => x.IDTipoAviso == evento.Aviso.IDTipoAviso).ToList();

            // Eliminamos de la lista las acciones que no estén pendientes para comprobar la fecha de la última realizada
            listaTipoAcciones.RemoveAll(x => evento.AccionesRealizadas.Select(ar => ar.IDTipoAccion).Contains(x.ID));

            // Types 4 and 5 are dropped when the notice's XML data lists them as not allowed.
            // Other disallowed IDs still count toward the sum.
            if (evento.Aviso.DatosXML.AccionesNoPermitidas.Contains(4))
            {
                listaTipoAcciones.RemoveAll(x => x.ID == 4);
            }
            if(evento.Aviso.DatosXML.AccionesNoPermitidas.Contains(5))
            {
                listaTipoAcciones.RemoveAll(x => x.ID == 5);
            }

            // Obtenemos los minutos máximos de espera para el aviso
            int iMinutosMaximos = 0;
            // The caducity minutes of the remaining pending types are added up, with a null
            // counting as 0. For example, pending types with 10, 15 and null minutes give 25.
            foreach (SBA_TipoAccion accion in listaTipoAcciones)
            {
                SAConfiguracionTipoAccion sa = PAComun.ExtensionBD.LeerConfiguracion(accion);
                iMinutosMaximos += sa.TCaducidadMinutos.GetValueOrDefault();
            }
            PGLog.LogInfoDebug(string.Format("Los minutos máximos de espera para un aviso son {0}", iMinutosMaximos));

            // The reference time is the trigger date, or the latest date among the actions already
            // carried out.
            DateTime dtFecha = evento.AccionPendiente.DisparoAviso.Fecha;
            if (evento.AccionesRealizadas.Count > 0)
                dtFecha = evento.AccionesRealizadas.Select(x => x.Fecha).Max();

            PGLog.LogInfoDebug("La fecha de la última acción realizada es " + dtFecha.ToString());

            // With a last action at 10:00 and a 25-minute total, the notice counts as live until
            // 10:25. A total of 0 means no limit, so the notice is always shown. The comparison
            // uses local `DateTime.Now`.
            return (dtFecha.AddMinutes(iMinutosMaximos) > DateTime.Now || iMinutosMaximos == 0);
        }

        /// <summary>
        /// A finished trigger removes its object from every view; unknown triggers are ignored.
        /// </summary>
        private void DisparoAvisoFinalizado(PAComun.Clases.Areas.SistemaAvisos.Eventos.SAEvento_DisparoAvisoFinalizado evento)
        {
            ObjetoPintableAviso op = ObjetoPintableFromIDDisparoAviso(evento.DisparoAviso.IDDisparoAviso);

            if (op == null)
                return;

            EliminarObjetoPintable(op);
        }

        /// <summary>
        /// Only the planner row is removed here; the pending grid and the plan are left as they
        /// are.
        /// </summary>
        private void AvisoFinalizado(SAAviso aviso)
        {
            //Eliminar de las tareas programadas.
            DataGridViewRow row = RowDeGridTareasCreadas(aviso);
            if (row != null)
                _DGVPlanificador.Rows.Remove(row);
        }
        #endregion

        /// <summary>
        /// Presences are replaced wholesale: every current presence object is removed, then each
        /// received one is recreated.
        /// </summary>
        private void ActualizarPresencias(List<SAPresencia> lista)
        {
            // Nos cargamos los que había en el plano
            foreach (ObjetoPintablePresencia op in _ListaObjetosPintablesPresencias)            
                EliminarObjetoPintable(op);            

            // Y creamos las que nos han dejado
            foreach (SAPresencia p in lista)
            {
                // The result is ignored, so a presence the factory rejects is skipped silently.
                NuevaPresencia(p);
            }
        }


        /// <summary>
        /// Builds a presence object using all zones loaded from the database. When the factory
        /// returns null, false is returned and nothing is added. Otherwise it follows the same
        /// list, grid, plan and selection steps as a new notice.
        /// </summary>
        private bool NuevaPresencia(SAPresencia presencia)
        {
            using (BD.BDDataContext dc = new BD.BDDataContext())
            {
                // The zone table is read into memory on every call.
                List<PLA_Zona> zonas = new List<PLA_Zona>(dc.PLA_Zonas);

                ObjetoPintablePresencia.GetZonaFromAviso(presencia.IdZonaInicio, zonas);
               
                ObjetoPintablePresencia op = ObjetoPintablePresencia.CrearObjetoPintablePresencia(presencia, zonas, dc, _VisibilidadTiposObjetoPintable);

                if(op == null)
                    return false;

                _ListaObjetosPintables.Add(op);

                // Grid
                NuevaRowGridPendientes(op);
                CrearNuevoObjetoPintableEnPlano(op);

                if (ObjetoPintableActual == null)
                    ObjetoPintableActual = _ListaObjetosPintablesMostrables.FirstOrDefault();                
            }
            return true;
        }

        /// <summary>
        /// Finds the presence object by UUID and removes it. Any exception from the lookup or the
        /// removal returns false; otherwise the result is true.
        /// </summary>
        private bool FinalizarPresencia(SAPresencia presencia)
        {
            try
            {
                ObjetoPintable op = _ListaObjetosPintablesPresencias.FirstOrDefault(f => (f as ObjetoPintablePresencia).UUID == presencia.UUIDInternoPresencia);
                EliminarObjetoPintable(op);
            }
            catch //Es para controlar si la presencia ha sido visualizada o no.
            {
                return false;
            }
            return true;
        }

        #region Grid
        /// <summary>
        /// Scans the chosen grid for the row whose Tag is this object, by reference. A null Tag
        /// casts without error and simply doesn't match; only a Tag of another type reaches the
        /// catch, which logs the 1-based row number. Returns null if nothing matches.
        /// </summary>
        private DataGridViewRow RowGridDeObjetoPintable(ObjetoPintable op, TipoGrid tipoGrid = TipoGrid.Pendientes)
        {
            // Pendientes selects the pending grid; any other value selects the planner.
            KryptonDataGridView dgv = tipoGrid == TipoGrid.Pendientes ? _DGVListaElementos : _DGVPlanificador;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                try
                {                   
                    if (((ObjetoPintable)dgv.Rows[i].Tag) == op)
                    {                        
                        return dgv.Rows[i];
                    }
                }
                catch
                {
                    PGLog.LogError($"{dgv.Name} no tiene TAG en la fila {i + 1}.");
                }
            }
            return null;
        }

        private ObjetoPintable ObjetoPintableDeRowEnGridPendientes(DataGridViewRow row)
        {
            // Yields null when the Tag is not a paintable object.
            return row.Tag as ObjetoPintable;
        }

        /// <summary>
        /// Inserts the row in descending priority order; equal priorities go after the existing
        /// ones. With rows of priority 5, 3, 3, 1, a new 3 breaks the loop at index 3 and is placed
        /// before the 1. The cast assumes every existing row is tagged with a paintable object.
        /// </summary>
        private void NuevaRowGridPendientes(ObjetoPintable objetoPintable)
        {
            int iIndiceNueva = 0;
            for (iIndiceNueva = 0; iIndiceNueva < _DGVListaElementos.Rows.Count; iIndiceNueva++)
            {
                if (objetoPintable.Prioridad > ((ObjetoPintable)_DGVListaElementos.Rows[iIndiceNueva].Tag).Prioridad)
                    break;
            }
            // Inserts a single empty row at the chosen index; its cells are filled below.
            _DGVListaElementos.Rows.Insert(iIndiceNueva, 1);
            DataGridViewRow row = _DGVListaElementos.Rows[iIndiceNueva];
            row.Tag = objetoPintable;



            row.Cells[_ColInformacion.Name].Value = objetoPintable.InformacionLista.Informacion;
            // The `MMM` month name follows the current culture.
            row.Cells[_ColFechaDisparo.Name].Value = objetoPintable.FechaCreacion.ToString("dd-MMM-yyyy HH:mm:ss");
            row.Cells[_ColTipo.Name].Value = objetoPintable.ImagenGrid;
            
            ObjetoPintableAvisoTarea obj = objetoPintable as ObjetoPintableAvisoTarea;
            if (obj != null && obj.Aviso.Motivo != null)
            {
                row.Cells[_ColAccionRealizar.Name].Value = obj.Aviso.Motivo.ToTextoCompuestoValorParametros();
            }
            // Presence rows hide the content of the "pending from" cell with a 1000-pixel left
            // padding in a 100-pixel column. They show the ENTRADA section value in the date
            // column instead of the creation date.
            if (objetoPintable is ObjetoPintablePresencia)             
            {
                row.Cells[_ColPendienteDe.Name].Style = new DataGridViewCellStyle
                {
                    Padding = new Padding(1000, 0, 0, 0)
                };
                row.Cells[_ColFechaDisparo.Name].Value = objetoPintable.InformacionLista.Informacion.ApartadoPorID("ENTRADA").Valor;
            }
            else
                row.Cells[_ColPendienteDe.Name].Value = objetoPintable.TextoPendienteDe;

            _DGVListaElementos.Columns[_ColPendienteDe.Name].Width = 100;


            // Visibility depends on membership in the displayable list. The second styling call
            // only acts if the same object also tags a planner row; otherwise it returns at the
            // missing row.
            row.Visible = _ListaObjetosPintablesMostrables.Contains(objetoPintable);
            ActualizarAccionPendienteEnGrid(objetoPintable);
            ActualizarAccionPendienteEnGrid(objetoPintable, TipoGrid.Creadas);
            // The header count is refreshed after every insertion.
            ActualizarCabeceraAvisosMostrados();
        }

        private void EliminarRowGrid(ObjetoPintable op, TipoGrid tipoGrid = TipoGrid.Pendientes)
        {
            KryptonDataGridView dgv = tipoGrid == TipoGrid.Pendientes ? _DGVListaElementos : _DGVPlanificador;

            // A missing row is not an error; the header is refreshed in either case.
            DataGridViewRow row = RowGridDeObjetoPintable(op, tipoGrid);
            if (row != null)
            {
                dgv.Rows.Remove(row);
            }
            ActualizarCabeceraAvisosMostrados();
        }

        /// <summary>
        /// Matches task rows by IDAviso, not by reference, so a freshly built SAAviso finds its
        /// row.
        /// </summary>
        private DataGridViewRow RowDeGridTareasCreadas(SAAviso av)
        {
            for (int i = 0; i < _DGVPlanificador.Rows.Count; i++)
            {
                if (_DGVPlanificador.Rows[i].Tag is ObjetoPintableAvisoTarea &&
                    ((ObjetoPintableAvisoTarea)_DGVPlanificador.Rows[i].Tag).Aviso.IDAviso == av.IDAviso)
                {
                    return _DGVPlanificador.Rows[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by object reference.
        /// </summary>
        private DataGridViewRow RowDeGridTareasCreadas(ObjetoPintable op)
        {
            for (int i = 0; i < _DGVPlanificador.Rows.Count; i++)
            {
                if (_DGVPlanificador.Rows[i].Tag == op)
                {
                    return _DGVPlanificador.Rows[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Appends the row at the end, without the priority ordering used in the pending grid.
        /// </summary>
        private void NuevaRowPlanificador(ObjetoPintableAvisoTarea objetoPintableTarea)
        {
            int iIndiceNueva = _DGVPlanificador.Rows.Add(1);
            DataGridViewRow row = _DGVPlanificador.Rows[iIndiceNueva];
            row.Tag = objetoPintableTarea;

            
            row.Cells[_ColInfo.Name].Value = objetoPintableTarea.InformacionTareaCreada.Informacion;
            row.Cells[_ColProg.Name].Value = objetoPintableTarea.InformacionProgramacion.InformacionProgramacion;
            row.Cells[_ColAsignada.Name].Value = objetoPintableTarea.InformacionDestinos.InformacionDestinos;
            if (objetoPintableTarea.Aviso.Motivo != null)
            {
                row.Cells[_ColMotivo.Name].Value = objetoPintableTarea.Aviso.Motivo.ToTextoCompuestoValorParametros();
            }
            string sFechaCreacion = objetoPintableTarea.Aviso.FechaCreacion.ToLongDateString();
            // The first letter of the long date is upper-cased and the rest is kept as is.
            row.Cells[_ColFechaCreacion.Name].Value = sFechaCreacion.Substring(0, 1).ToUpper() + sFechaCreacion.Substring(1);

            row.DefaultCellStyle.BackColor = objetoPintableTarea.ColorNormalInfoPlano;
            row.DefaultCellStyle.SelectionBackColor = objetoPintableTarea.ColorMedioInfoPlano;
            row.DefaultCellStyle.SelectionForeColor = objetoPintableTarea.ColorOscuroInfoPlano;
        }

        /// <summary>
        /// Builds a spoken-style list from assignees, returning null for an empty list. Each item
        /// gets the "A" resource, or "AlGrupoDe" when Campo is "Grupo". When there is more than one
        /// item, the last also gets "Y" in front. Items are joined with ", ". For [p1, Grupo g, p2]
        /// this gives "{A} p1, {AlGrupoDe} g, {Y} {A} p2".
        /// </summary>
        string ListaColoquial(List<PGTextoCompuesto.Apartado> asignados)
        {
            if (asignados.Count == 0)
                return null;

            string sAsignados = "";
            foreach (PGTextoCompuesto.Apartado apartado in asignados)
            {
                sAsignados += (apartado == asignados.Last() && apartado != asignados.First() ? Modulo_Avisos.Properties.Resources.Asignacion_Y + " " : "") +
                    (apartado.Campo != "Grupo" ? Modulo_Avisos.Properties.Resources.Asignacion_A + " " : Modulo_Avisos.Properties.Resources.Asignacion_AlGrupoDe + " ") +
                    apartado.Valor + (apartado != asignados.Last() ? ", " : "");
            }

            return sAsignados;
        }
        #endregion

        /// <summary>
        /// Updates a task in two phases: first its planner row, then its pending-grid row and the
        /// plan. If the task has no planner row, the method returns before either phase.
        /// </summary>
        private void ActualizarTareaCreada(SAAviso aviso, BD.BDDataContext dc)
        {
            DataGridViewRow row = RowDeGridTareasCreadas(aviso);
            if(row is null)
            {
                return;
            }

            ObjetoPintableAvisoTarea op = row.Tag as ObjetoPintableAvisoTarea;
            // The object is refreshed with the zone looked up in the cached `_BDZonas`.
            op.ActualizarAviso(aviso, ObjetoPintableAviso.GetZonaFromAviso(aviso.IDZona, _BDZonas), dc);


            PGTextoCompuesto pgTextoCompuesto = op.InformacionTareaCreada.Informacion;
            pgTextoCompuesto.Titulo = aviso.Texto;
            // The DISPARO section holds the next trigger time as dd/MM/yyyy HH:mm, or the "no more
            // triggers" text when none is left. It is added once and updated afterwards.
            if (!pgTextoCompuesto.ContieneApartado("DISPARO"))
                pgTextoCompuesto.AñadirApartado("DISPARO", Modulo_Avisos.Properties.Resources.Informacion_ProximoDisparo,
                    aviso.Programacion.SiguienteFechaDisparo()?.ToString("dd/MM/yyyy HH:mm") ?? Modulo_Avisos.Properties.Resources.Informacion_NoMasDisparos);
            else
                pgTextoCompuesto.ActualizarApartado("DISPARO", aviso.Programacion.SiguienteFechaDisparo()?.ToString("dd/MM/yyyy HH:mm") ?? Modulo_Avisos.Properties.Resources.Informacion_NoMasDisparos);

            row.Cells[_ColInfo.Name].Value = pgTextoCompuesto;
            row.Cells[_ColProg.Name].Value = op.InformacionProgramacion.InformacionProgramacion;
            row.Cells[_ColAsignada.Name].Value = op.InformacionDestinos.InformacionDestinos;
            row.Cells[_ColMotivo.Name].Value = aviso.Motivo?.ToTextoCompuestoValorParametros();

            _DGVPlanificador.Refresh();


            // Any exception here ends the update silently, such as a null IDAviso or a pending
            // object that is not a task.
            try
            {
                op = (ObjetoPintableAvisoTarea)GetObjetoPintableFromAviso(aviso.IDAviso.Value);
                row = RowGridDeObjetoPintable(op);
            }
            catch
            {
                return;
            }
            
            if (row is null)
                return;

            // The pending-list object is updated on its own, because it is looked up separately
            // from the planner row's Tag.
            op.ActualizarAviso(aviso, ObjetoPintableAviso.GetZonaFromAviso(aviso.IDZona, _BDZonas), dc);

            row.Cells[_ColInformacion.Name].Value = op.InformacionLista.Informacion;
            row.Cells[_ColFechaDisparo.Name].Value = op.FechaCreacion.ToString("dd-MMM-yyyy HH:mm:ss");
            row.Cells[_ColTipo.Name].Value = op.ImagenGrid;
            
            if (op.Aviso.Motivo != null)
            {
                row.Cells[_ColAccionRealizar.Name].Value = op.Aviso.Motivo.ToTextoCompuestoValorParametros();
            }

            _DGVListaElementos.Refresh();
            ActualizarPropiedadesObjetoPintableEnPlano();
        }

        /// <summary>
        /// Restyles a row in one of three ways. A finished presence refreshes its image, its update
        /// date and its information. A planner row only gets colours. A pending row gets either the
        /// processing text, or the button state, text and colours, and then its type image.
        /// </summary>
        private void ActualizarAccionPendienteEnGrid(ObjetoPintable op, TipoGrid tipoGrid = TipoGrid.Pendientes)
        {
            DataGridViewRow dgvrEvento = RowGridDeObjetoPintable(op, tipoGrid);
            if (dgvrEvento == null)
                return;
            if(op is ObjetoPintablePresencia objetoPresencia && objetoPresencia.Presencia.Accion == SAPresencia.TipoPresencia.fin)
            {
                dgvrEvento.Cells[_ColTipo.Name].Value = objetoPresencia.ImagenGrid;
                // `.Value` needs the update date of a finished presence to be set.
                dgvrEvento.Cells[_ColFechaDisparo.Name].Value= objetoPresencia.Presencia.FechaActualizacion.Value.ToString("dd-MMM-yyyy HH:mm:ss");
                dgvrEvento.Cells[_ColInformacion.Name].Value = objetoPresencia.InformacionLista.Informacion;
                dgvrEvento.DataGridView.Refresh();
                return;
            }

            if(tipoGrid == TipoGrid.Creadas)
            {
                dgvrEvento.DefaultCellStyle.BackColor = op.ColorNormalInfoPlano;
                dgvrEvento.DefaultCellStyle.SelectionBackColor = op.ColorMedioInfoPlano;
                dgvrEvento.DefaultCellStyle.SelectionForeColor = Color.Black;
                return;
            }

            string sPendDe1;
            string sPendDe2;
            if (op.ProcesandoAccion)
            {
                // The text is split into two parts joined by a newline so it shows on two lines.
                PGUtilidades.DividirCadena(Properties.Resources.FGestionAlarmas_Procesando + " " + Properties.Resources.FGestionAlarmas_Peticion + "...", out sPendDe1, out sPendDe2);
                dgvrEvento.Cells[_ColPendienteDe.Name].Value = sPendDe1 + "\n" + sPendDe2;
            }
            else
            {
                // The button is enabled or disabled from `BotonAccionHabilitado`. The cell is cast
                // to the enable/disable button cell type. When the button is hidden, the cell text
                // keeps its earlier value.
                if (op.BotonAccionVisible)
                {
                    if (op.ProcesandoAccion)
                    {
                        ((PGDataGridButtonCellEnableDisable)dgvrEvento.Cells[_ColPendienteDe.Name]).Enabled = true;
                    }
                    else if (!op.BotonAccionHabilitado)
                    {
                        ((PGDataGridButtonCellEnableDisable)dgvrEvento.Cells[_ColPendienteDe.Name]).Enabled = false;
                    }
                    else
                    {
                        ((PGDataGridButtonCellEnableDisable)dgvrEvento.Cells[_ColPendienteDe.Name]).Enabled = true;
                    }
                    PGUtilidades.DividirCadena(op.TextoPendienteDe, out sPendDe1, out sPendDe2);
                    dgvrEvento.Cells[_ColPendienteDe.Name].Value = sPendDe1 + "\n" + sPendDe2;
                }
                dgvrEvento.DefaultCellStyle.BackColor = op.ColorNormalInfoPlano;
                dgvrEvento.DefaultCellStyle.SelectionBackColor = op.ColorMedioInfoPlano;
                dgvrEvento.DefaultCellStyle.SelectionForeColor = Color.Black;
            }

            // The type image is refreshed for pending rows in both the processing and the normal
            // branch.
            dgvrEvento.Cells[_ColTipo.Name].Value = op.ImagenGrid;
        }
    }
}
