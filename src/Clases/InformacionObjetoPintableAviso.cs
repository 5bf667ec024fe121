/*
 * Builds the composite text shown for a notice, once, while the object is constructed. The
 * notice's text becomes the title and a fixed resource string becomes the description, followed by
 * sections for the creation date, the zone and the referenced actor. Informacion only returns this
 * cached text, and subclasses can change its content by overriding CrearInformacionAviso.
 */
using BD;
using PAComun.SistemaAvisos;
using PAComun.SistemaAvisos.PintableCentral;
using PGNucleo;
using System.Windows.Forms;
using static PAComun.Clases.NewSistemaCodificaciones.Presencia.SAPresencia;

namespace Modulo_Avisos.Clases
{
    public class InformacionObjetoPintableAviso : InformacionObjetoPintable
    {
        #region Propiedades
        protected SAAviso _Aviso;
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

        public InformacionObjetoPintableAviso(SAAviso aviso, ParCombo zona, BDDataContext dc) : base(zona)
        {
            _Aviso = aviso;
            // Cleared before CrearInformacion so that its null check lets the build run.
            _Informacion = null;
            CrearInformacion(dc);
        }

        #endregion

        #region Métodos
        void CrearInformacion(BDDataContext dc)
        {
            if (_Informacion == null)
                CrearInformacionAviso(dc);
        }

        /// <summary>
        /// This is virtual and reached from this class's constructor, so an override runs before
        /// any subclass constructor body has set that subclass's own fields.
        /// </summary>
        protected virtual void CrearInformacionAviso(BDDataContext dc)
        {
            _Informacion = new PGTextoCompuesto();

            _Informacion.Titulo = _Aviso.Texto;
            _Informacion.Descripcion = Modulo_Avisos.Properties.Resources.FGestionAlarmas_ElementoNoAsignadoEsperandoAceptacion;

            // The format is day, abbreviated month name (taken from the current culture) and year,
            // then the time on a 24-hour clock with seconds.
            _Informacion.AñadirApartado("FECHA", "Creación", _Aviso.FechaCreacion.ToString("dd-MMM-yyyy HH:mm:ss"));

            _Informacion.AñadirApartado("ZONA", Modulo_Avisos.Properties.Resources.FGestionAlarmas_Zona, _Zona.Texto);

            // The referenced actor's name comes from the base class's static NombreDeActor helper.
            _Informacion.AñadirApartado("REFERENCIA", Modulo_Avisos.Properties.Resources.FGestionAlarmas_RelativoA, InformacionObjetoPintable.NombreDeActor(_Aviso.Referencia));
        }

        #endregion
    }
}
