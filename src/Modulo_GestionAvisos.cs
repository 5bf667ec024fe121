/*
 * Registers the alert-management module with the PGNucleo host by overriding the PGModulo members
 * that describe it. These cover a fixed ID, a resource-based name, description and image, its slot
 * in the program index, its manual file, the two sections users can open and the ten report views.
 * Each list getter builds new objects on every read, so callers get fresh instances and nothing is
 * shared between reads. Section and view IDs sit just above the module's 6000. The section that
 * holds the module is chosen through IDSeccion, which matches the ID of
 * Seccion_ActividadesYAlarmas.
 */
using System;
using System.Collections.Generic;

namespace Modulo_Avisos
{
    /// <summary>
    /// Este módulo es el que ofrece la gestión de avisos de las alarmas, tareas y mensajes en 
    /// los centros.
    /// </summary>
    public class Modulo_GestionAvisos : PGNucleo.PGModulo
    {
        /// <summary>
        /// Identificador único para el módulo. Debe diferenciarse de otros módulos que Puedan 
        /// Instalarse en el programa.
        /// </summary>
        public override int ID
        {
            // Fixed value; the sections below use 6001 and 6002 and the report views use 6001 to
            // 6010, all just above it.
            get { return 6000; }
        }

        /// <summary>
        /// Nombre oficial del Módulo.
        /// </summary>
        public override string Nombre
        {
            get { return Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_GestionDeAvisos; }
        }

        /// <summary>
        /// Descripción del Módulo.
        /// </summary>
        public override string Descripcion
        {
            get { return Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_GestionDeAlarmasMensajesYTareas; }
        }

        /// <summary>
        /// Imagen descriptiva del módulo.
        /// </summary>
        public override System.Drawing.Image Imagen
        {
            get { return PAComun.Properties.Resources.Modulo_GestionAvisos; }
        }

        /// <summary>
        /// Posición del módulo en la cuadrícula. Intervienen los campos de la posición en el
        /// índice del programa.
        /// </summary>
        public override int Posicion
        {
            // Works together with IDSeccion to place the module: it takes the first slot inside
            // section 4.
            get { return 1; }
        }

        /// <summary>
        /// Representa el campo de posición en el índice del programa. Indica en que sección 
        /// está ubicado el módulo.
        /// </summary>
        public override int IDSeccion
        {
            // Equals the ID returned by Seccion_ActividadesYAlarmas, so the module is shown under
            // that section.
            get { return 4; }
        }

        /// <summary>
        /// Indica el nombre del manual de este Módulo incluyendo su extensión.
        /// </summary>
        public override string NombreFicheroManual
        {
            get
            {
                // Only the first two letters of the current thread's culture name are kept, so
                // "fr-FR" and "fr-CA" both give "fr"; the formatting culture is used here, not the
                // UI culture.
                String lenguaje = System.Threading.Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2);

                // Any other language, for example "es-ES" or "en-US", falls through to the Spanish
                // manual.
                if (lenguaje == "fr")
                {
                    return "Chapitre.Gestion.Avis.pdf";
                }
                else
                {
                    return "Capitulo.Gestion.de.Avisos.pdf";
                }
            }
        }


        /// <summary>
        /// Lista de apartados que posee este módulo.
        /// </summary>
        protected override List<PGNucleo.PGApartado> ListaApartados
        {
            get
            {
                // A new list and new section objects are built on every read of the property, so
                // changes a caller makes to them are not seen by later reads.
                List<PGNucleo.PGApartado> lista = new List<PGNucleo.PGApartado>();


                // Section 1 opens FMonitorAsistencial; its name is a fixed literal rather than a
                // resource string, so it reads the same in every culture.
                PGNucleo.PGApartado ap = new PGNucleo.PGApartado();
                ap.ClaseFormulario = typeof(FMonitorAsistencial);
                ap.Nombre = "Monitor asistencial";
                ap.Imagen = PAComun.Properties.Resources.Apartado_GestionAlarmas;
                ap.Posicion = 1;
                ap.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_DescripcionApartadoGestionAlarmas;
                ap.ID = 6001;
                // Only this section sets AccesibleAUsuarioDeSistema; the configuration section
                // keeps whatever default PGApartado gives.
                ap.AccesibleAUsuarioDeSistema = true;

                lista.Add(ap);

                // A new instance is needed before changing fields again, because setting fields on
                // the object already added would overwrite section 1 inside the list.
                ap = new PGNucleo.PGApartado();
                ap.ClaseFormulario = typeof(FConfiguracion);
                ap.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_TituloApartadoConfiguracion;
                ap.Imagen = PAComun.Properties.Resources.Apartado_ConfiguracionAvisos;
                ap.Posicion = 2;
                ap.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_DescripcionApartadoConfiguracion;
                ap.ID = 6002;

                lista.Add(ap);

                return lista;
            }
        }

        /// <summary>
        /// Builds the ten report views the module offers, each with an ID from 6001 to 6010 and a
        /// search configuration produced by ConsultasAvisos.
        /// </summary>
        protected override List<PGNucleo.PGVistaInforme> ListaVistasInforme
        {
            get
            {
                List<PGNucleo.PGVistaInforme> lista = new List<PGNucleo.PGVistaInforme>();

                PGNucleo.PGVistaInforme vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_VistaDeAvisos;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeConTodosLosAvisosSobreLosQueNoSeHaRealizadoNingunaAccion;
                vista.ID = 6001;
                // Nombre and Descripcion are set first because the ConsultasAvisos builder
                // receives them; moving this line above them would pass unset values.
                vista.ConfigBuscador = ConsultasAvisos.BuscadorVistaAvisos(vista.Nombre, vista.Descripcion);

                lista.Add(vista);

                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_VistaDeAlarmasPorCliente;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeConElNumeroDeAlarmasQueHaGeneradoUnCliente;
                vista.ID = 6002;
                vista.ConfigBuscador = ConsultasAvisos.BuscadorVistaAlarmasPorCliente(vista.Nombre, vista.Descripcion);

                lista.Add(vista);

                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_VistaDeAlarmasPorTrabajador;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeConElNumeroDeAlarmasQueHaAtendidoUnTrabajador;
                vista.ID = 6003;
                vista.ConfigBuscador = ConsultasAvisos.BuscadorVistaAlarmasPorTrabajador(vista.Nombre, vista.Descripcion);

                lista.Add(vista);

                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_TiemposMediosDeActuacionPorTrabajador;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeConElTiempoMedioDeActuacionDeUnTrabajadorParaRealizarUnaAccion;
                vista.ID = 6004;
                vista.ConfigBuscador = ConsultasAvisos.BuscadorVistaTiempoMedioAccionTrabajador(vista.Nombre, vista.Descripcion);

                lista.Add(vista);

                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_AlarmasConCamposDeInformacionSeparados;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeDeAlarmasConLosCamposDeInforma_Etc;
                vista.ID = 6005;
                // Unlike the other views, this search configuration is read as a member and gets
                // neither the view's name nor its description.
                vista.ConfigBuscador = ConsultasAvisos.BuscadorAlarmasCamposSeparados;

                lista.Add(vista);

                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_TareasConCamposDeInformacionSeparados;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeDeTareasConLaInformacionSepara_Etc;
                vista.ID = 6006;
                // The same builder serves tasks here and messages in view 6007; they differ only
                // in the EnumTipoSistema value passed.
                vista.ConfigBuscador = ConsultasAvisos.BuscadorAvisosCamposSeparados(BD.SBA_TipoAviso.EnumTipoSistema.Tarea);

                lista.Add(vista);


                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MensajesConCamposDeInformacionSeparados;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeDeMensajesConLaInformacionSepa_Etc;
                vista.ID = 6007;
                vista.ConfigBuscador = ConsultasAvisos.BuscadorAvisosCamposSeparados(BD.SBA_TipoAviso.EnumTipoSistema.Mensaje);

                lista.Add(vista);

                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_VistaDeActividadesRealizadas;
                vista.Descripcion = Modulo_Avisos.Properties.Resources.Modulo_GestionAvisos_MuestraUnInformeConLasActividadesTareasYAlarma_Etc;
                vista.ID = 6008;
                // Like the earlier views, the builder receives the name and description assigned
                // just above.
                vista.ConfigBuscador = ConsultasAvisos.BuscadorVistaActividadesCliente(vista.Nombre, vista.Descripcion);

                lista.Add(vista);

                vista = new PGNucleo.PGVistaInforme();
                // Views 6009 and 6010 use literal text instead of resources, so their titles and
                // descriptions do not change with culture.
                vista.Nombre = "Tiempos medios de alarmas en el centro";
                vista.Descripcion = "Muestra los tiempos medios más importantes asociados a las alarmas realizadas en el centro";
                vista.ID = 6009;
                vista.ConfigBuscador = ConsultasAvisos.BuscadorVistaTiemposMediosCentro(vista.Nombre, vista.Descripcion);

                lista.Add(vista);


                vista = new PGNucleo.PGVistaInforme();
                vista.Nombre = "Presencias en habitación";
                vista.Descripcion = "Informe de presencias en habitación";
                vista.ID = 6010;
                vista.ConfigBuscador = ConsultasAvisos.BuscadorVistaPresencias(vista.Nombre, vista.Descripcion);

                lista.Add(vista);

                return lista;
            }
        }

        /// <summary>
        /// Indica si este módulo requiere que se Defina un espacio de datos asociado.
        /// </summary>
        public override bool RequiereLicencia
        {
            // The host reads this flag; this module always returns true.
            get { return true; }
        }
    }
}
