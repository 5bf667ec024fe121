/*
 * Describes section 4 of the program index, with a resource-based name, description and image,
 * placed second among sections. Modulo_GestionAvisos attaches itself to this section by returning
 * the same 4 from IDSeccion.
 */
using BD;
using PAComun;
using PGNucleo;

namespace Modulo_Avisos
{
    public class Seccion_ActividadesYAlarmas : PGNucleo.PGSeccion
    {
        public override int ID
        {
            // Changing this value would detach Modulo_GestionAvisos unless its IDSeccion changes
            // too.
            get { return 4; }
        }

        public override string Nombre
        {
            get { return Modulo_Avisos.Properties.Resources.Seccion_PuestoControl_Nombre; }
        }

        public override string Descripcion
        {
            get { return Modulo_Avisos.Properties.Resources.Seccion_PuestoControl_Descripcion; }
        }

        public override System.Drawing.Image Imagen
        {
            get { return PAComun.Properties.Resources.Seccion_ActividadesAlarmas; }
        }

        public override int Posicion
        {
            get { return 2; }
        }
    }
}
