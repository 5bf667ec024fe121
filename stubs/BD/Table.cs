// Stand-in for System.Data.Linq.Table<T> of BD: a queryable table of a BDDataContext, over the context's copies of the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BD
{
    public class Table<T> : IQueryable<T>, ITabla where T : class
    {
        private readonly Func<IEnumerable<T>> _Fuente;
        private readonly IQueryable<T> _Consulta;
        internal readonly List<T> Insertadas = new List<T>();
        internal readonly List<T> Borradas = new List<T>();

        internal Table(Func<IEnumerable<T>> fuente)
        {
            _Fuente = fuente;
            _Consulta = new EnumerableQuery<T>(new Enumerable(this));
        }

        public void InsertOnSubmit(T entidad)
        {
            if (!Insertadas.Contains(entidad))
            {
                Insertadas.Add(entidad);
            }
            Borradas.Remove(entidad);
        }

        public void DeleteOnSubmit(T entidad)
        {
            if (!Insertadas.Remove(entidad) && !Borradas.Contains(entidad))
            {
                Borradas.Add(entidad);
            }
        }

        public void DeleteAllOnSubmit(IEnumerable<T> entidades)
        {
            foreach (T entidad in entidades.ToList())
            {
                DeleteOnSubmit(entidad);
            }
        }

        /// <summary>
        /// Each enumeration runs over a new list from the context, and queries run as LINQ to
        /// Objects; LINQ to SQL translates them to SQL and throws NotSupportedException for methods
        /// it can't translate.
        /// </summary>
        public IEnumerator<T> GetEnumerator() => _Fuente().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        IList ITabla.Insertadas => Insertadas;

        IList ITabla.Borradas => Borradas;

        public Type ElementType => typeof(T);

        public Expression Expression => _Consulta.Expression;

        public IQueryProvider Provider => _Consulta.Provider;

        private class Enumerable : IEnumerable<T>
        {
            private readonly Table<T> _Tabla;

            public Enumerable(Table<T> tabla)
            {
                _Tabla = tabla;
            }

            public IEnumerator<T> GetEnumerator() => _Tabla.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
