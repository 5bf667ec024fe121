// Stand-in for PGNucleo's SCNEscena (scene renderer, plain stand-in): the objects of a scene (all of them, children included) and its modes.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PGNucleo.SCN
{
    public class SCNEscena
    {
        public enum TipoModoCamara
        {
            Control2D
        }

        public enum TipoModoSeleccionObjetos
        {
            CapaActual
        }

        private readonly List<SCNObjeto> _Raices = new List<SCNObjeto>();

        public SCNEscena()
        {
            Objetos = new ListaObjetos(this);
        }

        public TipoModoCamara ModoCamara { get; set; }
        public TipoModoSeleccionObjetos ModoSeleccion { get; set; }

        public ListaObjetos Objetos { get; }

        public void Vaciar()
        {
            foreach (SCNObjeto objeto in _Raices.ToList())
            {
                objeto.Eliminar();
            }
        }

        internal void Quitar(SCNObjeto objeto)
        {
            _Raices.Remove(objeto);
            objeto.Escena = null;
        }

        public class ListaObjetos : IEnumerable<SCNObjeto>
        {
            private readonly SCNEscena _Escena;

            internal ListaObjetos(SCNEscena escena)
            {
                _Escena = escena;
            }

            public void Add(SCNObjeto objeto)
            {
                objeto.Eliminar();
                objeto.Escena = _Escena;
                _Escena._Raices.Add(objeto);
            }

            public IEnumerator<SCNObjeto> GetEnumerator()
            {
                return _Escena._Raices.ToList().SelectMany(o => o.ConDescendientes()).ToList().GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
