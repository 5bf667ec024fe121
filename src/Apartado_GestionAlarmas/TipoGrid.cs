/*
 * Defines two values, Pendientes and Creadas, distinguishing between grid kinds.
 */
namespace Modulo_Avisos.Apartado_GestionAlarmas
{
    enum TipoGrid
    {
        Pendientes,
        Creadas
    }
}
