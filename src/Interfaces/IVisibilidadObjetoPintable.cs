/*
 * Lets an implementer report visibility for a given TipoObjetoPintable value.
 */
using static Modulo_Avisos.Clases.ObjetoPintable;

namespace Modulo_Avisos.Interfaces
{
    public interface IVisibilidadObjetoPintable
    {
        bool GetVisibilidadObjetoPintable(TipoObjetoPintable tipo);
    }
}
