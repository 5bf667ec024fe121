/*
 * Builds a composite text that lists the recipients of a notice. Each destination of the stored
 * SAAviso becomes one section, keyed by its ID and actor-type ID, labelled as a worker or a group,
 * and filled with the destination's full text, which is resolved through a short-lived data
 * context. The notice comes from the constructor or from SetAviso, and the text is rebuilt on
 * every read.
 */
using BD;
using PAComun.SistemaAvisos;
using PGNucleo;
using System.Windows.Forms;
using static PAComun.Clases.NewSistemaCodificaciones.Presencia.SAPresencia;

namespace Modulo_Avisos.Clases
{
    public class InformacionDestinosObjetoPintableAviso
    {
        #region Propiedades
        private SAAviso _Aviso;
        #endregion

        #region Get/Set Datos

        public PGTextoCompuesto InformacionDestinos
        {
            get
            {
                PGTextoCompuesto infoDestinos = new("", "");

                using BDDataContext dcTemp = new();
                foreach (SAActorAviso destino in _Aviso.Destinos)
                    infoDestinos.AñadirApartado($"{destino.ID}/{destino.IDTipoActor}", destino.IDTipoActor == (int)SATipoActor.Trabajador ? "Trabajador/a" : "Grupo", destino.ToStringCompleto(dcTemp, false));

                return infoDestinos;
            }
        }
        #endregion

        #region Constructor/Destructor

        public InformacionDestinosObjetoPintableAviso(SAAviso aviso)
        {
            SetAviso(aviso);
        }

        #endregion

        #region Métodos

        public void SetAviso(SAAviso aviso)
        {
            _Aviso = aviso;
        }
        #endregion
    }
}
