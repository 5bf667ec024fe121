/*
 * Builds, during construction, the composite text for a worker's presence in a zone. The title
 * carries the worker's name and the description names the zone. Sections follow for the entry
 * time, the last update if there is one, and the resource the worker was identified from. Names
 * are looked up through the given data context, and a missing match falls back to an
 * "unidentified" resource string. Subclasses override CrearInformacion and depend on its null
 * guard so that the text is built only once.
 */
using BD;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos.PintableCentral;
using PGNucleo;
using System.Linq;
using System.Windows.Forms;
using static PAComun.Clases.NewSistemaCodificaciones.Presencia.SAPresencia;

namespace Modulo_Avisos.Clases
{
    public class InformacionObjetoPintablePresencia : InformacionObjetoPintable
    {
        #region Propiedades
        protected SAPresencia _Presencia;
        protected PGTextoCompuesto _Informacion;
        #endregion

        #region Get/Set Datos
        public override PGTextoCompuesto Informacion
        {
            get
            {
                return _Informacion;
            }
        }
        #endregion

        #region Constructor/Destructor


        public InformacionObjetoPintablePresencia(SAPresencia presencia, ParCombo zona, BDDataContext dc) : base(zona)
        {
            _Presencia = presencia;
            // This call is virtual, so a subclass override runs here, before the subclass
            // constructor body.
            CrearInformacion(dc);
        }

        #endregion

        #region Métodos
        public virtual void CrearInformacion(BDDataContext dc)
        {
            // The guard turns repeated calls into no-ops; subclass constructors call this again
            // after the base constructor has already built the text.
            if (_Informacion != null)
                return;

            // The worker is matched by the ID of its linked person record, not by the worker's own
            // ID; if nothing matches, the unidentified text is used.
            string nombreTrabajador = dc.TRA_Trabajadors.FirstOrDefault(t => t.PAC_Persona.ID == _Presencia.IdTrabajador)?.NombreCompleto ?? Properties.Resources.Informacion_SinIdentificar;

            _Informacion = new PGTextoCompuesto();
            _Informacion.Titulo = $"{Properties.Resources.Informacion_Presencia}: {nombreTrabajador}";
            _Informacion.Descripcion = $"{Properties.Resources.Informacion_SeEncuentraEnLaZona} {_Zona.Texto}";

            _Informacion.AñadirApartado("ENTRADA", Properties.Resources.Informacion_Entrada, _Presencia.FechaInicio.ToString("dd-MMM-yyyy HH:mm:ss"));
            // The update section is added only when a time is present, so the text has either two
            // or three sections.
            if (_Presencia.FechaActualizacion.HasValue)
                _Informacion.AñadirApartado("ACTUALIZACION", Properties.Resources.Informacion_Actualizada, _Presencia.FechaActualizacion.Value.ToString("dd-MMM-yyyy HH:mm:ss"));

            // The resource is matched by the presence's terminal ID, with the same fallback text
            // when nothing is found.
            _Informacion.AñadirApartado("IDENT_DESDE", Properties.Resources.Informacion_Recurso, dc.REC_Recursos.FirstOrDefault(r => r.ID == _Presencia.IdTerminal)?.NombreRecurso ?? Properties.Resources.Informacion_SinIdentificar);
        }

        #endregion
    }
}
