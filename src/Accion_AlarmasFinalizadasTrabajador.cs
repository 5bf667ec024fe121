/*
 * Three report actions for a selected worker, covering alarms, tasks and messages handled by that
 * worker. Each EjecutarAccion loads the worker from idEntidad and appends the worker's full name
 * to resource strings for the title and description. It then loads a ConsultasAvisos query into a
 * PGVisorInformes viewer, filtered by notice type and that worker's ID. The viewer searches, shows
 * modally, and is disposed along with the worker when it closes. The alarm action gets its Grupo,
 * Nombre, Imagen and flags through inheritance; the task and message actions declare theirs
 * directly.
 */
using BD;
using Modulo_GestionTrabajadores;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Drawing;

namespace Modulo_Avisos
{
    /// <summary>
    /// Inherits Grupo, Nombre, Imagen, RequiereIDEntidad (true) and ModificaDatos (false) from
    /// Accion_AlarmasFinalizadasCliente and Accion_AvisosCliente. It overrides IDApartado from 3001
    /// to 1002, the value the other two classes here also return.
    /// </summary>
    public class Accion_AlarmasFinalizadasTrabajador : Accion_AlarmasFinalizadasCliente
    {
        public override int IDApartado
        {
            get
            {
                return 1002;
            }
        }

        public override int Posicion
        {
            get
            {
                return 1;
            }
        }

        public override string Descripcion
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasAlarmasAtendidasPorElTra_Etc;
            }
        }


        /// <summary>
        /// Replaces the client version: the ID is treated as a worker rather than a client. It goes
        /// in the query's last argument instead of the actor-type and ID slots.
        /// </summary>
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Trabajador entidad = new Entidad_Trabajador())
            {
                // idEntidad.Value throws InvalidOperationException when no ID is given; this
                // action's RequiereIDEntidad returns true.
                entidad.Cargar(idEntidad.Value);
                // The worker's name is appended straight after the resource text, with no
                // separator added here.
                string titulo = Properties.Resources.Acciones_Apartado_InformeDeAlarmasAtendidasPor + entidad.TrabajadorActual.PAC_Persona.NombreCompleto;
                string descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasAlarmasAtendidasPorElTra_Etc + entidad.TrabajadorActual.PAC_Persona.NombreCompleto;

                using (PGVisorInformes visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = titulo, Descripcion = descripcion})
                {
                    // Alarm type plus the worker ID in the last argument; the four nulls leave the
                    // remaining criteria unset.
                    visor.CargarInforme(ConsultasAvisos.BuscadorAvisosTipo(titulo,
                        descripcion,
                        SBA_TipoAviso.EnumTipoSistema.Alarma,
                        null,
                        null,
                        null,
                        null,
                        idEntidad));
                    // The search runs before the dialog, so results are present when it opens. The
                    // using blocks then dispose the viewer and the worker, in that order.
                    visor.EjecutarBusqueda();
                    visor.ShowDialog();
                }
            }
        }
    }

    /// <summary>
    /// Same flow as the alarm action above, but filtering on EnumTipoSistema.Tarea. It returns the
    /// same IDApartado 1002 and shares Posicion 3 with Accion_MensajesAtendidosTrabajador.
    /// </summary>
    public class Accion_TareasAtendidasTrabajador : PGAccionApartado
    {
        public override int IDApartado
        {
            get
            {
                return 1002;
            }
        }

        public override int Posicion
        {
            get
            {
                return 3;
            }
        }

        public override string Grupo
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_Tareas;
            }
        }

        public override string Nombre
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_TareasRealizadas;
            }
        }

        public override string Descripcion
        {

            get
            {
                return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasTareasFinalizadasPorElTr_Etc;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.TareaRealizada, PGTipoIcono.IconoDerechaAbajo, TamañoImagenPorDefecto);
            }
        }

        /// <summary>
        /// True because EjecutarAccion reads idEntidad.Value to load the worker.
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get
            {
                return true;
            }
        }
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Trabajador entidad = new Entidad_Trabajador())
            {
                // Loads the selected worker; its PAC_Persona full name fills both the title and
                // the description.
                entidad.Cargar(idEntidad.Value);
                string titulo = Properties.Resources.Acciones_Apartado_InformeDeLasTareasFinalizadasPor + entidad.TrabajadorActual.PAC_Persona.NombreCompleto;
                string descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasTareasFinalizadasPorElTr_Etc + entidad.TrabajadorActual.PAC_Persona.NombreCompleto;

                using (PGVisorInformes visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = titulo, Descripcion = descripcion})
                {
                    // Only the notice type differs from the worker alarm query: Tarea instead of
                    // Alarma, with the worker ID still last.
                    visor.CargarInforme(ConsultasAvisos.BuscadorAvisosTipo(titulo,
                        descripcion,
                        SBA_TipoAviso.EnumTipoSistema.Tarea,
                        null,
                        null,
                        null,
                        null,
                        idEntidad));
                    visor.EjecutarBusqueda();
                    visor.ShowDialog();
                }



            }
        }

        public override bool ModificaDatos
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Message counterpart of the two classes above, built the same way but filtering on
    /// EnumTipoSistema.Mensaje.
    /// </summary>
    public class Accion_MensajesAtendidosTrabajador : PGAccionApartado
    {
        public override int IDApartado
        {
            get
            {
                return 1002;
            }
        }

        public override int Posicion
        {
            get
            {
                return 3;
            }
        }

        public override string Grupo
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_Mensajes;
            }
        }

        public override string Nombre
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_MensajesLeidos;
            }
        }

        public override string Descripcion
        {

            get
            {
                return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLosMensajesFinalizadosPorEl_Etc;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Mensaje, PGTipoIcono.IconoDerechaAbajo, TamañoImagenPorDefecto);
            }
        }

        /// <summary>
        /// True because the method below reads idEntidad.Value as a worker ID.
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get
            {
                return true;
            }
        }
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Trabajador entidad = new Entidad_Trabajador())
            {
                // idEntidad.Value throws InvalidOperationException when no ID is passed.
                entidad.Cargar(idEntidad.Value);
                string titulo = Properties.Resources.Acciones_Apartado_InformeDeLosMensajesFinalizadosPor + entidad.TrabajadorActual.PAC_Persona.NombreCompleto;
                string descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConLosMensajesFinalizadosPorEl_Etc + entidad.TrabajadorActual.PAC_Persona.NombreCompleto;

                using (PGVisorInformes visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = titulo, Descripcion = descripcion})
                {
                    // Mensaje type with the worker ID as the last argument, matching the alarm and
                    // task calls.
                    visor.CargarInforme(ConsultasAvisos.BuscadorAvisosTipo(titulo,
                        descripcion,
                        SBA_TipoAviso.EnumTipoSistema.Mensaje,
                        null,
                        null,
                        null,
                        null,
                        idEntidad));
                    visor.EjecutarBusqueda();
                    visor.ShowDialog();
                }



            }
        }

        public override bool ModificaDatos
        {
            get
            {
                return false;
            }
        }
    }
}
