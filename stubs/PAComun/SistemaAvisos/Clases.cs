// Stand-in for PAComun.Clases items of the alarm system: worker permissions on the touch screen and the notice that a configuration changed.
using PGNucleo;

namespace PAComun.Clases
{
    // IDs of the touch-screen permissions (SBA_PantallaTactilPermiso_TipoTrabajador.IDTipoPermisoPantallaTactil).
    public enum EnumPermisosTrabajador
    {
        ResolucionAvisos = 1,
        MostrarValidacionAvisos = 2,
        InvalidarAvisos = 3
    }

    public class PAEvento_NotificacionCambio : PGEvento
    {
        public enum TipoNotificacion
        {
            ActualizacionConfiguracion
        }

        public TipoNotificacion Tipo { get; set; }
    }
}
