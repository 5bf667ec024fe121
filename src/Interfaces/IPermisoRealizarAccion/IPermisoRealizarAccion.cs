/*
 * Lets an implementer answer whether a given system action type may be performed.
 */
using BD;

namespace Modulo_Avisos.Interfaces.IPermisoRealizarAccion
{
    public interface IPermisoRealizarAccion
    {
        bool PuedeRealizarAccion(SBA_TipoAccion.EnumTipoSistema tipoAccion);
    }
}
