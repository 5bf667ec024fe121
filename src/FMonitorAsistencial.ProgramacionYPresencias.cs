/*
 * Keeps the scheduled-tasks grid in step with planned alerts, and builds the list of recent
 * presences used when tasks are handled. Each row in _DGVProgramacion holds the alert ID in Tag
 * and the fire time as text in the date column. Insertion, the duplicate check and both removal
 * methods match rows on those two values, so the values must be written and compared the same way.
 * CargarConfiguracionPresencias reads the service settings and fills the supervised-worker list,
 * which ListaPresenciasParaTareas then uses to filter worker presences.
 */
using PGNucleo;
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;

using System.Data.Linq;
using System.Linq;

using BD;
using PAComun;
using PAComun.SistemaAvisos;
using PGNucleo.Controles;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using Modulo_Avisos.Clases;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.ConfiguracionServicio;
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Enum;
using Modulo_GestionClientes;

namespace Modulo_Avisos
{
    public partial class FMonitorAsistencial : PGVentanaCliente, PGIFormulario, PGIReceptorEventos
    {
        #region Programacion
        /// <summary>
        /// Da de alta en la tabla un nuevo registro
        /// </summary>
        /// <param name="aviso"></param>
        /// <param name="fecha"></param>
        void InsertarRegistroTareaPlanificada(SAAviso aviso, DateTime fecha)
        {
            // The duplicate check uses the alert ID plus the date text, and a null IDAviso is
            // stored and compared as 0.
            if (YaExisteRegistroTareaPlanificada(aviso.IDAviso ?? 0, fecha))
                return;

            // Rows.Add(1) appends one empty row and returns its index, and that row is then filled
            // cell by cell.
            int pos = _DGVProgramacion.Rows.Add(1);
            DataGridViewRow row = _DGVProgramacion.Rows[pos];

            // The Tag is read back with an (int) cast by the lookup and removal methods, so it
            // must stay a boxed int.
            row.Tag = aviso.IDAviso ?? 0;

            // The date is stored as fecha.ToString() in the current culture, and the other methods
            // compare with the same ToString, so a format change here must be made in all of them.
            row.Cells[_CPendienteFecha.Name].Value = fecha.ToString();

            if(aviso.Referencia != null)
            {
                // The client cell is left empty when no person matches the reference.
                PAC_Persona persona = _DC.PAC_Personas.FirstOrDefault(x => x.ID == aviso.Referencia.ID);
                if(persona != null)
                {
                    row.Cells[_CPendienteCliente.Name].Value = persona.NombreCompleto;
                }
            }

            // iter makes the separator appear only before the second and later destinations, so A,
            // B and C give "A, B, C".
            int iter = 0;
            StringBuilder textAsignado = new StringBuilder("");
            foreach (SAActorAviso destino in aviso.Destinos)
            {
                if (iter++ > 0)
                    textAsignado.Append(", ");

                textAsignado.Append(destino.ToStringCompleto(_DC, false));
            }
            row.Cells[_CPendienteAsignadoA.Name].Value = textAsignado.ToString();

            // The zone ID takes priority, and otherwise the room ID is looked up in the same zone
            // table. If nothing is found, the cell gets null through ?. and shows nothing.
            if (aviso.IDZona != null)
            {
                row.Cells[_CPendienteZona.Name].Value = _DC.PLA_Zonas.FirstOrDefault(x => x.ID == aviso.IDZona.Value)?.Nombre;
            }
            else if (aviso.IDHabitacion != null)
            {
                row.Cells[_CPendienteZona.Name].Value = _DC.PLA_Zonas.FirstOrDefault(x => x.ID == aviso.IDHabitacion.Value)?.Nombre;
            }


            if (aviso.Motivo != null)
            {
                row.Cells[_CPendienteMotivo.Name].Value = aviso.Motivo.ToTextoCompuestoValorParametros();
            }

        }

        /// <summary>
        /// Comprueba si un avisoya ha sido dado de alta
        /// </summary>
        /// <param name="idAviso"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        bool YaExisteRegistroTareaPlanificada(int idAviso, DateTime fecha)
        {
            foreach (DataGridViewRow row in _DGVProgramacion.Rows)
            {
                // This assumes every row's Tag is an int, as set by
                // InsertarRegistroTareaPlanificada.
                if ((int)row.Tag == idAviso && row.Cells[_CPendienteFecha.Name].Value.ToString() == fecha.ToString())
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Elimina un registro de la programacion de tareas
        /// De todo un aviso se elimina solo un disparo programado
        /// </summary>
        /// <param name="disparo"></param>
        void EliminarDisparoPlanificado(SADisparoAviso disparo)
        {
            // Only the first matching row is removed, and -1 means no match, in which case the
            // grid is untouched.
            int posEliminar = -1;

            foreach (DataGridViewRow row in _DGVProgramacion.Rows)
            {
                // The int Tag is compared with a nullable IDAviso, so a null ID never matches.
                if ((int)row.Tag == disparo.IDAviso)
                {
                    if (row.Cells[_CPendienteFecha.Name].Value.ToString() == disparo.Fecha.ToString())
                    {
                        posEliminar = row.Index;
                        break;
                    }
                }
            }

            if (posEliminar != -1)
            {
                _DGVProgramacion.Rows.RemoveAt(posEliminar);
            }
        }

        /// <summary>
        /// Elimina todos los registros de un aviso de la programacion planificada
        /// </summary>
        /// <param name="aviso"></param>
        void EliminarAvisoPlanificado(SAAviso aviso)
        {
            // Matching rows are collected first and removed afterwards, so the Rows collection is
            // not modified while it is being enumerated.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();

            foreach (DataGridViewRow row in _DGVProgramacion.Rows)
            {
                if ((int)row.Tag == aviso.IDAviso)
                {
                    rows.Add(row);
                }
            }

            foreach (DataGridViewRow row in rows)
            {
                _DGVProgramacion.Rows.Remove(row);
            }
        }

        #endregion

        #region PRESENCIA PERSONAS

        void CargarConfiguracionPresencias()
        {
            try
            {
                // The settings are read from the service with ID 5. Any failure, including the
                // cast, is logged by the catch below and leaves the previous values in place.
                ConfiguracionServicioAlarmasResidenciales configuracion = (ConfiguracionServicioAlarmasResidenciales)ExtensionBD.LeerConfiguracion(_DC.PGT_Servicios.FirstOrDefault(s => s.ID == 5));

                if (configuracion == null)
                    return;

                // Every mode other than NoNecesaria counts as requiring presence.
                _NecesariaPresenciaParaCodificarTareas = configuracion.PresenciaParaAtenderTareas != TPresenciaParaAtenderTareas.NoNecesaria;

                _TiempoMaximoPresenciaParaCodificarTareas = configuracion.TiempoMaximoDesdePresenciaParaAtenderTareas;
                
                // When presence is not required, all rooms are loaded into
                // _ListaHabitacionesConPresencia.
                if (_NecesariaPresenciaParaCodificarTareas == false)
                {
                    _ListaHabitacionesConPresencia = InfoClienteHabitacion.DeTodasHabitaciones(_DC);
                }

                // The worker list is refreshed only when a configuration was read without error.
                CargarListaTrabajadoresSupervisados();

                
            }
            catch (Exception ex)
            {
                PGLog.LogError("No se ha podido leer la configuración de presencias", ex);
            }

        }

        void CargarListaTrabajadoresSupervisados()
        {
            // The global and local branches replace the list with a new one, while the last branch
            // appends to the cleared list.
            _ListaTrabajadoresSupervisados.Clear();

            // Global supervisors get every worker that has a type. Local supervisors get only
            // workers whose type ID equals _IdTipoTrabajador.
            if (EsSupervisorGlobal)
            {
                //Se cargan todos los usuarios que son trabajadores
                _ListaTrabajadoresSupervisados = _DC.TRA_Trabajadors.ToList().Where(x => x.GetTipoTrabajador() != null).Select(x => x.IDPersona).ToList();
            }
            else if (EsSupervisorLocal)
            {
                // ToList loads all workers first, so GetTipoTrabajador and the filter run in
                // memory.
                _ListaTrabajadoresSupervisados = _DC.TRA_Trabajadors.ToList().Where(x => x.GetTipoTrabajador()?.ID == _IdTipoTrabajador).Select(x => x.IDPersona).ToList();
            }
            else
            {
                // Other users get only their own ID, and only when they have a worker type.
                if (_IdTipoTrabajador != null)
                {
                    _ListaTrabajadoresSupervisados.Add(_Realizador.ID);
                }


            }
        }


        List<SAPresencia> ListaPresenciasParaTareas(int? idZona = null)
        {
            List<int> idZonas = new List<int>();

            if (idZona != null)
            {
                // A given zone widens the search to its parent room, or to the zone itself if it
                // has no parent, plus that room's child zones. For example, zone 12 in room 4 with
                // children 12 and 13 gives {12, 13, 4}.
                int? idHabitacionDeBusqueda = _DC.PLA_LeerHabitacionPadreDeZona(idZona);
                if (idHabitacionDeBusqueda == null)
                    idHabitacionDeBusqueda = idZona;

                idZonas = _DC.PLA_LeerZonasHijas(idHabitacionDeBusqueda).Select(x => x.IDZona.Value).ToList();
                idZonas.Add(idHabitacionDeBusqueda.Value);
            }

            // A presence counts if it ended no earlier than the configured number of minutes ago.
            // With 30 at 10:00, presences ending at 09:30 or later are kept.
            DateTime ultimaFechaPresenciaPermitida = DateTime.Now.AddMinutes(-1 * _TiempoMaximoPresenciaParaCodificarTareas);

            ///Se obtiene el listado de personas que cumplen las siguientes condiciones:
            ///Hay definida una zona y la presencia de esta persona corresponde a una habitacion que incluye esa zona
            ////O la presencia corresponde a una de sus habitaciones y esta no tiene activada la geolocalizacion

            List<SBA_Presencia> presencias;

            if (idZonas.Count > 0)
            {
                // A null IDZona is compared as 0.
                presencias = _DC.SBA_Presencias.Where(x => idZonas.Contains(x.IDZona ?? 0) && x.FechaFin >= ultimaFechaPresenciaPermitida).ToList();
            }
            else
            {
                presencias = _DC.SBA_Presencias.Where(x => x.FechaFin >= ultimaFechaPresenciaPermitida).ToList();
            }


            // Client presences are always included and are added first. Worker presences follow,
            // and only for workers in the supervised list.
            List<SAPresencia> lista = new List<SAPresencia>();

            //Se agregan las presencias de clientes
            lista.AddRange(
                    presencias.Where(x => x.IDPersonal == null).Select(x => SAPresencia.DeBD(x))
                        );
            //Se agregan los trabajadores que puede gestionar el usuario
            lista.AddRange(
                     presencias.Where(x => x.IDPersonal != null && _ListaTrabajadoresSupervisados.Contains(x.IDPersonal.Value)).Select(x => SAPresencia.DeBD(x))
                        );

            return lista;

        }
        #endregion
        private void _DGVListaElementos_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
