/*
 * Shows the alarms linked to a selected resource. EjecutarAccion reads the resource row only to
 * put its name in the viewer title. It then loads a ConsultasAvisos query built from the resource
 * ID alone, runs it, and shows it modally. The data context stays open until the dialog closes,
 * because the viewer is created inside its using block.
 */
using BD;
using Modulo_GestionTrabajadores;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Drawing;
using System.Linq;

namespace Modulo_Avisos
{
    public class AlarmasFinalizadas_Recurso : PGAccionApartado
    {
        public override int IDApartado
        {
            get
            {
                return 5002;
            }
        }

        public override int Posicion
        {
            get
            {
                return 1;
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
                return Properties.Resources.Acciones_Apartado_AlarmasFinalizadas;
            }
        }

        public override string Descripcion
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_AlarmasPorRecurso_Desc;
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
        /// True because the method below reads idEntidad.Value as the resource ID.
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
            using (BDDataContext bd = new BDDataContext())
            {
                // The resource must exist: FirstOrDefault gives null when no row matches, and
                // reading recurso.NombreRecurso for the title would then throw
                // NullReferenceException.
                REC_Recurso recurso = bd.REC_Recursos.FirstOrDefault(x => x.ID == idEntidad);

                using (PGVisorInformes visor = new PGVisorInformes
                {
                    MostrarBuscador = true,
                    PermitirCambiarDeInforme = false,
                    Titulo = Properties.Resources.Acciones_Apartado_InformeDeAlarmasSegunElRecurso + " " + recurso.NombreRecurso,
                    Descripcion = Properties.Resources.Acciones_Apartado_MuestraUnInformeConTodasLasAlarmasEnLasQueElRe_Etc
                })
                {
                    // The query uses only the ID. idEntidad.Value throws InvalidOperationException
                    // if no ID was passed.
                    visor.CargarInforme(ConsultasAvisos.BuscadorAlarmasCamposSeparadosPorRecurso(idEntidad.Value));
                    // The search runs before ShowDialog, so the results are in place when the
                    // modal viewer opens.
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
