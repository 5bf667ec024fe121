using BD;
using Modulo_Avisos.Properties;
using PAComun.SistemaAvisos;
using PGNucleo;
using System.Linq;

namespace Modulo_Avisos.Clases
{
    /// <summary>
    /// Representa la información de un objeto pintable en un sitio (lista, plano, etc).
    /// </summary>
    /// 
    /// <remark>
    /// Para que los clones cambien de información sin necesidad de destruirlos se ha implemetado esta clase. De manera que con un único link para cada estructura
    /// se pueden controlar todos los clones simplemente con hacer <code>link.Informacion.Update()</code>.
    /// </remark>
    /// 
    /// <inheritdoc/>
    public abstract class InformacionObjetoPintable
    {
        // todos los parámetros que la implementación de esta clase usará in-class
        protected ParCombo _Zona;

        /// <summary>
        /// Texto que se quiere enseñar por pantalla en el sitio al que está asigando el manejador.
        /// </summary>
        public abstract PGTextoCompuesto Informacion { get; }

        /// <summary>
        /// Constructor por defecto de objeto.
        /// </summary>
        /// 
        /// <inheritdoc/>
        public InformacionObjetoPintable() { }

        /// <summary>
        /// Constructor del objeto.
        /// </summary>
        /// <param name="zona">Zona a la que pertenece el objeto.</param>     
        public InformacionObjetoPintable(ParCombo zona)
        {
            SetZona(zona);
        }

        /// <summary>
        /// Asigna la zona especificada.
        /// </summary>
        /// <param name="zona">Zona a establecer.</param>
        public void SetZona(ParCombo zona)
        {
            _Zona = zona;
        }

        /// <summary>
        /// Builds the label "Tipo: Nombre" for an actor. It returns the "(unknown)" resource text
        /// when the actor is null or no matching row exists. Each call opens and disposes its own
        /// data context.
        /// </summary>
        public static string NombreDeActor(SAActorAviso actor)
        {
            string nombre_del_actor = "(" + Resources.FGestionAlarmas_Desconocido + ")";
            if (actor != null)
            {
                using (BDDataContext bac = new BDDataContext())
                {

                    // A row matches only when both the actor ID and the actor type agree.
                    VSBA_Actor actor_sitio_aviso = bac.VSBA_Actors.FirstOrDefault(a => a.IDActor == actor.ID && a.IDTipoActor == actor.IDTipoActor);

                    if (actor_sitio_aviso != null)
                        return actor_sitio_aviso.Tipo + ": " + actor_sitio_aviso.Nombre;

                }

            }
            return nombre_del_actor;
        }
    }
}
