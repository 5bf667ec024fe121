/*
 * Paintable object for message notices: it fixes the notice type to the Mensaje system type and
 * its configuration lookup. It also sets the message icon, a plan palette of one base colour at
 * two brightness levels plus black, and an empty UUID. The constructor replaces the base info with
 * an InformacionObjetoPintableAvisoMensaje, which InformacionLista returns.
 */
using BD;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Drawing;

namespace Modulo_Avisos.Clases
{
    public class ObjetoPintableAvisoMensaje : ObjetoPintableAviso
    {
        #region IMPLEMENTACIÓN
        protected override int TipoAviso
        {
            get
            {
                return (int)SBA_TipoAviso.EnumTipoSistema.Mensaje;
            }
        }

        protected override SAConfiguracionTipoAviso Configuracion
        {
            get
            {
                // Looks up the configuration in the shared ConfiguracionesTipoAviso, indexed by
                // the TipoAviso value.
                return ConfiguracionesTipoAviso[TipoAviso] ?? null;
            }
        }

        protected override Image ImagenPorDefecto
        {
            get
            {
                return PAComun.Properties.Resources.Mensaje;
            }
        }

        protected override Image ImagenSecundaria
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region PROPIEDADES
        public override Image ImagenTipoAviso
        {
            get
            {
                return PAComun.Properties.Resources.Mensaje;
            }
        }

        public override ObjetoPintable.TipoObjetoPintable Tipo
        {
            get
            {
                return TipoObjetoPintable.Mensaje;
            }
        }

        public override InformacionObjetoPintable InformacionLista
        {
            get
            {
                return _Informacion;
            }
        }

        #region INFOPLANO

        public override Color ColorNormalInfoPlano
        {
            get
            {
                // The normal and medium colours share this base colour and differ only in the
                // brightness passed to SetBrightness, 0.9 against 0.8.
                return PGNucleo.RGBHSL.SetBrightness(System.Drawing.Color.FromArgb(255, 255, 204, 255), 0.9);
            }
        }

        public override Color ColorMedioInfoPlano
        {
            get
            {
                return PGNucleo.RGBHSL.SetBrightness(System.Drawing.Color.FromArgb(255, 255, 204, 255) , 0.8);
            }
        }

        public override Color ColorOscuroInfoPlano
        {
            get
            {
                return Color.Black;
            }
        }
        #endregion

        /// <summary>
        /// Guid.Empty for every instance, so the UUID does not tell one message from another.
        /// </summary>
        public override Guid UUID
        {
            get
            {
                return Guid.Empty;
            }
        }
        #endregion

        public ObjetoPintableAvisoMensaje( SAAviso aviso,ParCombo zona, BDDataContext dc) :
            base(aviso,zona, dc)
        {
            // Runs after the base constructor, so this message-specific info takes the place of
            // whatever the base assigned.
            _Informacion = new InformacionObjetoPintableAvisoMensaje(aviso, zona, dc);
        }
    }
}
