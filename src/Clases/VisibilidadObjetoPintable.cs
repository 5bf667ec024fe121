/*
 * Keeps one on/off visibility flag per ObjetoPintable type. Every enum value starts visible except
 * Presencia, which starts hidden.
 */
using System;
using System.Collections.Generic;

namespace Modulo_Avisos.Clases
{
    public class VisibilidadObjetoPintable : Interfaces.IVisibilidadObjetoPintable
    {
        private Dictionary<ObjetoPintable.TipoObjetoPintable, bool> _VisibilidadObjetoPintable;

        public VisibilidadObjetoPintable()
        {
            _VisibilidadObjetoPintable = new Dictionary<ObjetoPintable.TipoObjetoPintable, bool>();
            foreach (var tipo in Enum.GetValues(typeof(ObjetoPintable.TipoObjetoPintable)))
            {
                if ((ObjetoPintable.TipoObjetoPintable)tipo != ObjetoPintable.TipoObjetoPintable.Presencia)
                {
                    _VisibilidadObjetoPintable[(ObjetoPintable.TipoObjetoPintable)tipo] = true;
                }
                else
                {
                    _VisibilidadObjetoPintable[(ObjetoPintable.TipoObjetoPintable)tipo] = false;
                }
            }
        }

        public void SetVisibilidadTipoObjetoPintable(ObjetoPintable.TipoObjetoPintable tipo, bool visible)
        {
            // The constructor stores every defined enum value, so only undefined values cast to
            // the enum reach these branches. The setter ignores them.
            if (!_VisibilidadObjetoPintable.ContainsKey(tipo))
            {
                return;
            }
            _VisibilidadObjetoPintable[tipo] = visible;
        }

        public bool GetVisibilidadObjetoPintable(ObjetoPintable.TipoObjetoPintable tipo)
        {
            if (!_VisibilidadObjetoPintable.ContainsKey(tipo))
            {
                // Types that were never stored are reported as hidden.
                return false;
            }
            return _VisibilidadObjetoPintable[tipo];
        }
    }
}
