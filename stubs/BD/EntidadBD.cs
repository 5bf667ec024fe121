// Stand-in for the LINQ to SQL entity plumbing of BD (data layer): links a row to its context and resolves associations through it.
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace BD
{
    public abstract class EntidadBD
    {
        internal BDDataContext Contexto;
        private Dictionary<string, (EntidadBD Valor, Action Fijar)> _Asociaciones;

        internal EntidadBD Copiar()
        {
            EntidadBD copia = (EntidadBD)MemberwiseClone();
            copia.Contexto = null;
            copia._Asociaciones = null;
            return copia;
        }

        protected T Uno<T>(string nombre, Func<T, bool> filtro) where T : EntidadBD
        {
            if (_Asociaciones != null && _Asociaciones.TryGetValue(nombre, out var asignada))
            {
                return (T)asignada.Valor;
            }
            return Contexto?.Filas<T>().FirstOrDefault(filtro);
        }

        protected void AsignarUno<T>(string nombre, T valor, Action<T> fijarClave) where T : EntidadBD
        {
            if (_Asociaciones == null)
            {
                _Asociaciones = new Dictionary<string, (EntidadBD, Action)>();
            }
            _Asociaciones[nombre] = (valor, () => fijarClave(valor));
            _Asociaciones[nombre].Fijar();
        }

        /// <summary>
        /// Each call builds a new set filled at once; in LINQ to SQL the entity keeps one set,
        /// loaded on first use.
        /// </summary>
        protected EntitySet<T> Varios<T>(Func<T, bool> filtro) where T : EntidadBD
        {
            EntitySet<T> conjunto = new EntitySet<T>();
            if (Contexto != null)
            {
                conjunto.AddRange(Contexto.Filas<T>().Where(filtro));
            }
            return conjunto;
        }

        internal void FijarClavesAsociaciones()
        {
            if (_Asociaciones != null)
            {
                foreach (var asociacion in _Asociaciones.Values)
                {
                    asociacion.Fijar();
                }
            }
        }
    }
}
