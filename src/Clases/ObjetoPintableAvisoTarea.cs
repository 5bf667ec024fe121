/*
 * Paintable object for task notices. It fixes the notice type to the Tarea system type, its
 * configuration and icon, a plan palette of one base colour at two brightness levels plus black,
 * and an empty UUID. It keeps two info objects built from the same notice: firing info shown in
 * lists and task info exposed separately. It also loads the reason's image, with white made
 * transparent, as the reference image.
 */
using BD;
using PAComun;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Drawing;
using System.Linq;

namespace Modulo_Avisos.Clases
{
    public class ObjetoPintableAvisoTarea : ObjetoPintableAviso
    {
        #region IMAGEN_REFERENCIA
        /// <summary>
        /// The reason's image after white-to-transparent conversion; it stays null when the reason
        /// has no image or loading fails.
        /// </summary>
        Image _ImagenReferencia;
        #endregion

        #region IMPLEMENTACION_INTERNA
        protected override int TipoAviso
        {
            get
            {
                return (int)SBA_TipoAviso.EnumTipoSistema.Tarea;
            }
        }

        protected override SAConfiguracionTipoAviso Configuracion
        {
            get
            {
                return ConfiguracionesTipoAviso[TipoAviso] ?? null;
            }
        }

        protected override Image ImagenPorDefecto
        {
            get
            {
                return PAComun.Properties.Resources.TareaRealizada;
            }
        }

        protected override Image ImagenReferencia
        {
            get
            {
                return _ImagenReferencia;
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
                return PAComun.Properties.Resources.TareaRealizada;
            }
        }

        public override Guid UUID
        {
            get
            {
                return Guid.Empty;
            }
        }

        public override ObjetoPintable.TipoObjetoPintable Tipo
        {
            get
            {
                return TipoObjetoPintable.Tarea;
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
                // The normal and medium colours use the same base and differ only in the
                // brightness, 0.9 against 0.8.
                return PGNucleo.RGBHSL.SetBrightness(Color.FromArgb(255, 34, 180, 27), 0.9);
            }
        }

        public override Color ColorMedioInfoPlano
        {
            get
            {
                return PGNucleo.RGBHSL.SetBrightness(Color.FromArgb(255, 34, 180, 27), 0.8);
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
        /// Task info built from the same notice, separate from the firing info returned by
        /// InformacionLista.
        /// </summary>
        public InformacionObjetoPintableTarea InformacionTareaCreada
        {
            get
            {
                return _InformacionTarea;
            }
        }

        #endregion

        /// <summary>
        /// The base constructor runs first, so Aviso is available when the reference image is
        /// loaded last.
        /// </summary>
        public ObjetoPintableAvisoTarea(SAAviso aviso, ParCombo zona, BDDataContext dc) :
            base(aviso, zona,dc)
        {
            _Informacion = new InformacionObjetoPintableDisparoTarea  (aviso,zona, dc);
            _InformacionTarea = new InformacionObjetoPintableTarea(aviso, zona, dc);
            ActualizarImagenReferencia(dc);
        }

        /// <summary>
        /// Reads the image row named by the reason's IDImagen and converts its white pixels to
        /// transparent.
        /// </summary>
        void ActualizarImagenReferencia(BDDataContext dc)
        {
            // cargar la imagen del motivo
            if (Aviso.Motivo?.IDImagen != null)
            {
                // Any exception is swallowed. If the conversion throws, _ImagenReferencia keeps
                // the unconverted image already read.
                try
                {
                    _ImagenReferencia = PAComun.ExtensionBD.LeerImagen(dc.PAC_Imagens.FirstOrDefault(x => x.ID == Aviso.Motivo.IDImagen.Value));
                    if (_ImagenReferencia != null)
                    {
                        _ImagenReferencia = PGUtilidades.ConvertWhiteToTransparent(_ImagenReferencia);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Public field holding the value returned by InformacionTareaCreada; it is set in the
        /// constructor.
        /// </summary>
        public InformacionObjetoPintableTarea _InformacionTarea;
    }
}
