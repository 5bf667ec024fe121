/*
 * Adapts the presence display for doctor-type workers. The info class reuses the base presence
 * text and changes only the title, replacing the generic presence label with the doctor label. The
 * paintable object supplies the doctor image for both icons, the worker-type ID, and plan colours
 * derived from one base colour at two brightness levels. It also returns false for MostrarEnviados
 * and MostrarRecibidos and an empty action-button text, and both views return the info object
 * built in the constructor.
 */
using BD;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PAComun.SistemaAvisos.PintableCentral;
using PGNucleo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Modulo_Avisos.Clases
{
    public class InformacionObjetoPintablePresenciaMedico : InformacionObjetoPintablePresencia
    {
        public override PGTextoCompuesto Informacion
        {
            get { return _Informacion; }
        }
        public InformacionObjetoPintablePresenciaMedico(SAPresencia presencia, ParCombo zona, BDDataContext dc) : base(presencia, zona, dc)
        {
            _Presencia = presencia;
            // The base constructor already ran the override below, which filled _Informacion, so
            // this call stops at the guard.
            CrearInformacion(dc);
        }

        public override void CrearInformacion(BDDataContext dc)
        {
            if (_Informacion != null)
                return;

            base.CrearInformacion(dc);

            // Every occurrence of the generic label and colon becomes the doctor label and colon,
            // so the worker name stays in place.
            _Informacion.Titulo = _Informacion.Titulo.Replace($"{Properties.Resources.Informacion_Presencia}:", $"{Properties.Resources.Informacion_PresenciaMedico}:");
        }
    }

    public class ObjetoPintablePresenciaMedico : ObjetoPintablePresencia
    {
        SBA_TipoTrabajador TipoTrabajador => _ListaTipoTrabajador[(int)TipoResponsable.Medico];

        protected override Image ImagenPorDefecto { get { return PAComun.Properties.Resources.Medico; } }
        public override InformacionObjetoPintable InformacionLista
        {
            get { return _Informacion; }
        }
        public override InformacionObjetoPintable InformacionPlano
        {
            get { return _Informacion; }
        }

        public override Color ColorNormalInfoPlano
        {
            // The normal shade is brightness 0.9 of the base colour, and the medium shade below is
            // 0.8 of the same colour.
            get { return RGBHSL.SetBrightness(Color.FromArgb(255, 153, 158, 227), 0.9); }
        }

        public override Color ColorMedioInfoPlano
        {
            get { return RGBHSL.SetBrightness(Color.FromArgb(255, 153, 158, 227), 0.8); }
        }

        public override Color ColorOscuroInfoPlano
        {
            get { return Color.Black; }
        }
        protected override int IDTipoTrabajador { get { return (int)TipoResponsable.Medico; } }
        public override Image ImagenTipoPresencia { get { return PAComun.Properties.Resources.Medico; } }
        public override bool MostrarEnviados { get { return false; } }
        public override bool MostrarRecibidos { get { return false; } }
        public override string TextoBotonAccion => string.Empty;
        public ObjetoPintablePresenciaMedico(SAPresencia presencia, ParCombo zona, BDDataContext dc) : base(presencia, zona, dc)
        {
            // Created after the base constructor has run, so both the list and plan views return
            // this doctor-specific info object.
            _Informacion = new InformacionObjetoPintablePresenciaMedico(presencia, zona, dc);
        }
    }
}
