// Stand-in for PAComun's ExtensionBD (helpers over BD rows): configurations of action types and services, images, colour swatches.
using System.Drawing;
using BD;
using PAComun.SistemaAvisos;

namespace PAComun
{
    public static class ExtensionBD
    {
        public static SAConfiguracionTipoAccion LeerConfiguracion(SBA_TipoAccion tipoAccion)
        {
            return tipoAccion.LeerConfiguracion() ?? new SAConfiguracionTipoAccion();
        }

        public static object LeerConfiguracion(PGT_Servicio servicio)
        {
            return servicio.LeerConfiguracion();
        }

        public static Image LeerImagen(PAC_Imagen imagen)
        {
            return imagen?.LeerImagen();
        }

        // A swatch of the colour (ARGB) with a dark border.
        public static Bitmap CrearRecuadroColor(int? color, int ancho, int alto)
        {
            Bitmap b = new Bitmap(ancho, alto);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(color.HasValue ? Color.FromArgb(color.Value) : Color.Transparent);
                g.DrawRectangle(Pens.DimGray, 0, 0, ancho - 1, alto - 1);
            }
            return b;
        }
    }

    // IDs of the PGT_Servicio rows the code names.
    public enum TPGTServicios
    {
        TelefoniaVoz = 3
    }
}
