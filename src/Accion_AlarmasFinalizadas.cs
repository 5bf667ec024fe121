/*
 * Shows a report of alarms whose scope comes from the logged-in session rather than from a
 * selected entity. EjecutarAccion loads the session's worker and decides whether to narrow the
 * report to that worker's ID. It builds a matching description, then passes a ConsultasAvisos
 * query to a PGVisorInformes viewer. The viewer runs the search before its modal dialog opens. The
 * viewer and the loaded worker are disposed when the dialog closes.
 */
using BD;
using Modulo_GestionTrabajadores;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Drawing;

namespace Modulo_Avisos
{
    public class Accion_AlarmasFinalizadas : PGAccionApartado
    {
        public override int IDApartado
        {
            get
            {
                return 6001;
            }
        }

        public override int Posicion
        {
            get
            {
                return 2;
            }
        }

        public override string Grupo
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_Alarmas;
            }
        }

        public override string Nombre
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_InformeDeAlarmas;
            }
        }

        public override string Descripcion
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasAlarmasRegistradasEnElSi_Etc;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Alarma, PGTipoIcono.IconoDerechaAbajo, TamañoImagenPorDefecto);
            }
        }

        /// <summary>
        /// False because EjecutarAccion never reads idEntidad; the session alone decides the
        /// report's scope.
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get
            {
                return false;
            }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            // Null means the query receives no worker ID. Only the last branch below replaces it
            // with the session worker's ID.
            int? idEntidadTrabajador = null;

            string titulo = Properties.Resources.Acciones_Apartado_InformeDeAlarmas;
            string descripcion = string.Empty;

            if (ContenedorCliente.Sesion.EsUsuarioAdministrador == true)
            {
                idEntidadTrabajador = null;
            }
            using (Entidad_Trabajador entidadTrabajador = new Entidad_Trabajador())
            {
                entidadTrabajador.Cargar(ContenedorCliente.Sesion.IDTrabajador);
                // Branch order matters: a missing worker or either supervisor flag is tested
                // before the administrator check. The flags are compared with == true, so a null
                // flag counts as not set. Example: a non-administrator with EsSupervisorLocal null
                // and EsSupervisorGlobal false falls to the third branch and gets their own ID.
                // The same user with EsSupervisorGlobal true gets null instead.
                if (entidadTrabajador?.TrabajadorActual == null)
                {
                    idEntidadTrabajador = null;

                }
                else if (entidadTrabajador.TrabajadorActual.EsSupervisorLocal == true || entidadTrabajador.TrabajadorActual.EsSupervisorGlobal == true)
                {
                    idEntidadTrabajador = null;

                }
                else if (ContenedorCliente.Sesion.EsUsuarioAdministrador != true)
                {
                    idEntidadTrabajador = ContenedorCliente.Sesion.IDTrabajador;
                }
                // The personal description is built only when a worker ID was chosen, which
                // guarantees TrabajadorActual was found. Otherwise the description stays empty.
                if (idEntidadTrabajador != null)
                {
                    descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasAlarmasEnLasQue +
                        entidadTrabajador.TrabajadorActual.NombreCompleto + Properties.Resources.Acciones_Apartado_HaRealizadoAlgunaAccion;

                }
                using (PGVisorInformes visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = titulo, Descripcion = descripcion})
                {
                    // Alarm type, with the worker ID in the last argument; the four nulls leave
                    // the other criteria unset.
                    visor.CargarInforme(ConsultasAvisos.BuscadorAvisosTipo(titulo,
                        descripcion,
                        SBA_TipoAviso.EnumTipoSistema.Alarma,
                        null,
                        null,
                        null,
                        null,
                        idEntidadTrabajador));
                    // The search runs first, so the results are already loaded when ShowDialog
                    // blocks until the user closes the viewer.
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
