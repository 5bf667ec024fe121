using BD;
using Modulo_Avisos.Interfaces;
using Modulo_Avisos.Interfaces.IPermisoRealizarAccion;
using Modulo_Avisos.Properties;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

namespace Modulo_Avisos.Clases
{
    /// <summary>
    /// Clase para tratar el comportamiento de los aviso desde el punto de vista de los objetos pintables en el software.
    /// </summary>
    public abstract class ObjetoPintable
    {
        /// <summary>
        /// Tipo del objeto pintable. Útil para diferenciar objetos pintables de distintos tipos.
        /// </summary>
        public enum TipoObjetoPintable
        {
            Alarma,
            Tarea,
            Mensaje,
            Presencia,
        }

        private Image _ImagenModificada;
        private static readonly Size _TamImagenRowGrid;
        private static readonly Size _TamImagenPlano;

        // comprobador de visibilidad de cada tipo en la interfaz
        protected IVisibilidadObjetoPintable _Visibilidad;
        protected IPermisoRealizarAccion _Permiso;


        /// <summary>
        /// Imágenes de cada tipo de recurso, indexadas por su identificador.
        /// </summary>
        public static Dictionary<int, Image> ImagenesTipoRecurso;

        /// <summary>
        /// Identificador del objeto.
        /// </summary>
        public abstract int ID { get; }

        /// <summary>
        /// Tipo del objeto pintable.
        /// </summary>
        public abstract TipoObjetoPintable Tipo { get; }

        /// <summary>
        /// Información del objeto pintable. Si el objeto se pinta en una lista, el texto se grabará grabará en este parámetro.
        /// </summary>
        public abstract InformacionObjetoPintable InformacionLista { get; }

        /// <summary>
        /// Información del objeto pintable. Si el objeto se pinta en un plano, el texto se grabará grabará en este parámetro.
        /// </summary>
        public abstract InformacionObjetoPintable InformacionPlano { get; }

        public virtual string TextoPendienteDe { get; } = Resources.Informacion_SinAccionPendiente;

        public abstract Color ColorNormalInfoPlano { get; }
        public abstract Color ColorOscuroInfoPlano { get; }
        public abstract Color ColorMedioInfoPlano { get; }

        public virtual bool BotonAccionVisible { get; }
        public virtual bool BotonAccionHabilitado { get; } = true;

        /// <summary>
        /// Default priority for types that do not override it.
        /// </summary>
        public virtual int Prioridad { get; } = 10;

        public abstract bool MostrarEnviados { get; }
        public abstract bool MostrarRecibidos { get; }

        /// <summary>
        /// Texto que se mostrará en el botón de acción.
        /// </summary>
        /// <returns>Texto que debe ir en el botón de acción del aviso.</returns>
        public abstract string TextoBotonAccion { get; }

        /// <summary>
        /// Identificador único universal del objeto.
        /// </summary>
        public abstract Guid UUID { get; }

        public virtual DateTime FechaCreacion { get; }

        /// <summary>
        /// Imagen por defecto que representa el tipo de aviso representado en este objeto pintable.
        /// </summary>
        protected abstract Image ImagenPorDefecto { get; }

        /// <summary>
        /// Imagen de referencia que representa el tipo de aviso representado en este objeto pintable.
        /// </summary>
        protected abstract Image ImagenReferencia { get; }

        protected abstract Image ImagenSecundaria { get; }

        /// <summary>
        /// Precedence: the secondary image alone; the reference image with the secondary overlaid
        /// bottom right at 0.6 scale; otherwise the reference image, then the default one.
        /// </summary>
        public Image Imagen
        {
            get
            {
                Image resultado = null;

                // Si la imagen Secundaria no está vacía pintar
                if (ImagenSecundaria != null)
                {
                    // Si la imagen de referencia está vacía solo poner la imagen del tipo de recurso
                    if (ImagenReferencia == null)
                    {
                        resultado = ImagenSecundaria;
                    }
                    else
                    {
                        resultado = PGUtilidades.GenerarImagenCompuesta(ImagenReferencia, ImagenSecundaria, 0.6, PGUtilidades.TipoLugarComposicion.Abajo_Derecha);
                    }
                }
                else
                {
                    // Si no asignar la imagen de referencia, si esta vacia asignar la por defecto
                    resultado = ImagenReferencia ?? ImagenPorDefecto;
                }

                // The warning mark is drawn onto resultado itself, covering the right 30% of the
                // width and the top 70% of the height. On a 56 px wide image it starts at x = 39.2
                // and is 16.8 px wide.
                if (TieneAdmiracion)
                {
                    Graphics g = Graphics.FromImage(resultado);

                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                    g.DrawImage(global::PGNucleo.Properties.Resources.Admiracion, new RectangleF(resultado.Width * 0.7f, 0, resultado.Width * 0.3f, resultado.Height * 0.7f));

                    g.Dispose();
                }


                return resultado;
            }
        }

        /// <summary>
        /// Every read recomposes Imagen and builds a new 56x56 bitmap. Cache the result if it is
        /// needed more than once.
        /// </summary>
        public Image ImagenGrid
        {
            get { return PGUtilidades.GenerarBitmapDeImagen(Imagen, _TamImagenRowGrid); }
        }

        /// <summary>
        /// Every read recomposes Imagen and builds a new 128x128 bitmap.
        /// </summary>
        public Image ImagenPlano
        {
            get { return PGUtilidades.GenerarBitmapDeImagen(Imagen, _TamImagenPlano); }
        }

        public ParCombo Zona { get; set; }

        public bool TieneAdmiracion { get; set; }

        public bool ProcesandoAccion { get; set; }

        /// <summary>
        /// _Visibilidad is only assigned by CrearObjetoPintable, so objects built any other way
        /// have no visibility checker here.
        /// </summary>
        public bool MostrarObjetoEnInterfaz
        {
            get { return _Visibilidad.GetVisibilidadObjetoPintable(Tipo); }
        }

        public static Bitmap ImagenFondoNumElementos
        {
            get { return PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.FondoAlarma, _TamImagenRowGrid); }
        }


        /// <summary>
        /// Runs once, on first use of the type, and opens its own data context to load every
        /// resource type image keyed by ID. If the query or a bitmap decode throws, every later use
        /// of the type fails with TypeInitializationException.
        /// </summary>
        static ObjetoPintable()
        {
            _TamImagenRowGrid = new Size(56, 56);
            _TamImagenPlano = new Size(128, 128);
            ImagenesTipoRecurso = new Dictionary<int, Image>();
            using (BDDataContext bdc = new BDDataContext())
            {
                // sacar las imágenes y guardarlas en un diccionario
                ImagenesTipoRecurso = bdc.REC_TipoRecursos.Select(t => new KeyValuePair<int, Image>(
                    t.ID, new Bitmap(new MemoryStream(t.PAC_Imagen.Imagen.ToArray())))).ToDictionary(d => d.Key, d => d.Value);
            }
            
        }

        /// <summary>
        /// Crea un nuevo objeto pintable a partir del objeto especificado. Los objetos de origen aceptados son SBA_Aviso o SAAviso.
        /// </summary>
        /// <param name="origen">Objeto del que hay que generar el objeto pintable.</param>
        /// <param name="listaZonas">Lista de zonas de la base de datos.</param>
        /// <param name="interfaz">Objeto que indica cuál es la visibilidad de los tipos.</param>
        /// <returns>Un nuevo objeto pintable que representa el objeto especificado.</returns>
        public static ObjetoPintable CrearObjetoPintable(object origen, List<PLA_Zona> listaZonas, BDDataContext dc, IVisibilidadObjetoPintable interfaz, IPermisoRealizarAccion permiso)
        {
            ObjetoPintable res = null;
            // Only SBA_Aviso and SAAviso are accepted. Any other origin, including null, returns
            // null before visibility and permission are assigned.
            if (origen is SBA_Aviso)
                res = ObjetoPintableAviso.CrearObjetoPintableAviso(origen as SBA_Aviso, listaZonas, dc);
            else if (origen is PAComun.SistemaAvisos.SAAviso)
                res = ObjetoPintableAviso.CrearObjetoPintableAviso(origen as PAComun.SistemaAvisos.SAAviso, listaZonas, dc);
            else
                return null;

            // Visibility and permission are assigned after the subclass constructor returns, so
            // constructors must not read _Visibilidad or _Permiso.
            res._Visibilidad = interfaz;
            res._Permiso = permiso;

            return res;
        }
    }
}
