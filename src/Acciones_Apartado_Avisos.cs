/*
 * Report actions offered for a selected client. Through the abstract base they all share
 * IDApartado 3001, the Avisos group, a required entity ID and no data changes. Each subclass
 * supplies its position, texts and icon. Its EjecutarAccion loads the client from idEntidad,
 * prefixes resource strings to the client's full name, and loads a ConsultasAvisos query into a
 * PGVisorInformes. The alarm report filters by actor type and client ID; the task and activity
 * reports pass the client's name and differ only in a boolean flag. Each viewer searches, shows
 * modally, and is disposed with the client afterwards.
 */
using PGNucleo;
using BD;
using Modulo_GestionClientes;
using PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos;
using System.Drawing;
using Modulo_GestionTrabajadores;


namespace Modulo_Avisos
{
    /// <summary>
    /// Fixes the settings common to client actions. Posicion, Nombre, Descripcion, Imagen and
    /// EjecutarAccion are left to the subclasses.
    /// </summary>
    public abstract class Accion_AvisosCliente : PGAccionApartado
    {
        public override int IDApartado
        {
            get
            {
                return 3001;
            }
        }

        public override string Grupo
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_Avisos;
            }
        }

        /// <summary>
        /// True because every subclass reads idEntidad.Value to load the client.
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get
            {
                return true;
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
    /// Also the base of Accion_AlarmasFinalizadasTrabajador, which keeps Nombre and Imagen from
    /// here and replaces IDApartado, Posicion, Descripcion and EjecutarAccion.
    /// </summary>
    public class Accion_AlarmasFinalizadasCliente : Accion_AvisosCliente
    {
        public override int Posicion
        {
            get
            {
                return 1;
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
                return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasAlarmasQueHanSidoGeneradasPorElCliente;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Alarma, PGTipoIcono.IconoDerechaAbajo, TamañoImagenPorDefecto);
            }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Cliente entidadCliente = new Entidad_Cliente())
            {
                // idEntidad.Value throws InvalidOperationException when the ID is null.
                entidadCliente.Cargar(idEntidad.Value);

                string titulo = Properties.Resources.Acciones_Apartado_InformeDeAlarmasDe + entidadCliente.ClienteActual.PAC_Persona.NombreCompleto;
                // Unlike the title, the description puts a space between the resource text and the
                // client's name.
                string descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasAlarmasRealizadasPor + " " + entidadCliente.ClienteActual.PAC_Persona.NombreCompleto;

                using (PGVisorInformes visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = titulo, Descripcion = descripcion})
                {
                    // The client filter is the actor type cliente plus idEntidad, in the two slots
                    // before the last. The last argument carries a worker ID in other actions and
                    // is null here.
                    visor.CargarInforme(ConsultasAvisos.BuscadorAvisosTipo(
                        titulo,
                        descripcion,
                        SBA_TipoAviso.EnumTipoSistema.Alarma,
                        null,
                        null,
                        SBA_TipoActor.EnumTipoSistema.cliente,
                        idEntidad, null));
                    visor.EjecutarBusqueda();
                    visor.ShowDialog();
                }
            }
        }
    }


    /// <summary>
    /// Report of tasks for the client; it queries by the client's name rather than its ID.
    /// </summary>
    public class Accion_TareasCliente : Accion_AvisosCliente
    {

        public override int Posicion
        {
            get
            {
                return 2;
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
                return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasTareasRealizadasSobreUnC_Etc;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.TareaRealizada, PGTipoIcono.IconoDerechaAbajo, TamañoImagenPorDefecto);
            }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Cliente entidadCliente = new Entidad_Cliente())
            {
                // idEntidad.Value throws InvalidOperationException when no ID is given.
                entidadCliente.Cargar(idEntidad.Value);

                string titulo = Properties.Resources.Acciones_Apartado_InformeDeLasTareasFinalizadasPor + entidadCliente.ClienteActual.PAC_Persona.NombreCompleto;
                string descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasTareasRealizadasSobreUnC_Etc + entidadCliente.ClienteActual.PAC_Persona.NombreCompleto;

                using (PGVisorInformes visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = titulo, Descripcion = descripcion})
                {
                    // Passes the client's full name rather than its ID, with the flag set to true.
                    // Accion_ActividadCliente makes the same call with false.
                    visor.CargarInforme(ConsultasAvisos.BuscadorActividadesCliente(titulo,
                        descripcion,
                        entidadCliente.ClienteActual.PAC_Persona.NombreCompleto,
                        true));
                    visor.EjecutarBusqueda();
                    visor.ShowDialog();
                }
            }
        }
    }

    /// <summary>
    /// Broadest client report here: all activity linked to the client, using the same query method
    /// as the task report.
    /// </summary>
    public class Accion_ActividadCliente : Accion_AvisosCliente
    {

        public override int Posicion
        {
            get
            {
                return 3;
            }
        }

        public override string Nombre
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_ActividadAsociadaAlCliente;
            }
        }
        public override string Descripcion
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_MuestraUnInformeConTodaLaActividadAsociadaAlCl_Etc;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Servicio_BaseActividades, PGTipoIcono.IconoDerechaAbajo, TamañoImagenPorDefecto);
            }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Cliente entidadCliente = new Entidad_Cliente())
            {
                entidadCliente.Cargar(idEntidad.Value);

                string titulo = Properties.Resources.Acciones_Apartado_ActividadAsociadaAlCliente + entidadCliente.ClienteActual.PAC_Persona.NombreCompleto;
                string descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConTodaLaActividadAsociadaAlCl_Etc + entidadCliente.ClienteActual.PAC_Persona.NombreCompleto;

                using (PGVisorInformes visor = new PGVisorInformes() { MostrarBuscador = true, PermitirCambiarDeInforme = false, Titulo = titulo, Descripcion = descripcion})
                {
                    // Identical to the Accion_TareasCliente call except that the final flag is
                    // false.
                    visor.CargarInforme(ConsultasAvisos.BuscadorActividadesCliente(titulo,
                        descripcion,
                        entidadCliente.ClienteActual.PAC_Persona.NombreCompleto,
                        false));
                    visor.EjecutarBusqueda();
                    visor.ShowDialog();
                }


            }
        }
    }
}
