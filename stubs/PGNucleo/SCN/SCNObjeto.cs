// Stand-in for PGNucleo's SCNObjeto (scene renderer, plain stand-in): an object of a scene, placed relative to its parent, with children.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PGNucleo.SCN
{
    public class SCNObjeto
    {
        private readonly List<SCNObjeto> _Hijos = new List<SCNObjeto>();

        public string ID { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Seleccionable { get; set; } = true;
        public RectangleF Area { get; set; }
        public SCNObjeto Padre { get; private set; }
        internal SCNEscena Escena { get; set; }

        public float X
        {
            get { return Area.X; }
            set { Area = new RectangleF(value, Area.Y, Area.Width, Area.Height); }
        }

        public float Y
        {
            get { return Area.Y; }
            set { Area = new RectangleF(Area.X, value, Area.Width, Area.Height); }
        }

        public float Ancho
        {
            get { return Area.Width; }
            set { Area = new RectangleF(Area.X, Area.Y, value, Area.Height); }
        }

        public float Alto
        {
            get { return Area.Height; }
            set { Area = new RectangleF(Area.X, Area.Y, Area.Width, value); }
        }

        public List<SCNObjeto> Hijos
        {
            get { return _Hijos.ToList(); }
        }

        public IEnumerable<SCNObjeto> Ascendientes
        {
            get
            {
                for (SCNObjeto padre = Padre; padre != null; padre = padre.Padre)
                {
                    yield return padre;
                }
            }
        }

        public RectangleF AreaAbsoluta
        {
            get
            {
                RectangleF area = Area;
                if (Padre != null)
                {
                    area.Offset(Padre.AreaAbsoluta.Location);
                }
                return area;
            }
        }

        internal IEnumerable<SCNObjeto> ConDescendientes()
        {
            return new[] { this }.Concat(_Hijos.ToList().SelectMany(h => h.ConDescendientes()));
        }

        public void AñadirHijo(SCNObjeto hijo)
        {
            hijo.Eliminar();
            hijo.Padre = this;
            _Hijos.Add(hijo);
        }

        public void Eliminar()
        {
            Padre?._Hijos.Remove(this);
            Padre = null;
            Escena?.Quitar(this);
        }

        protected internal virtual void Dibujar(Graphics g, RectangleF r)
        {
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
        }
    }
}
