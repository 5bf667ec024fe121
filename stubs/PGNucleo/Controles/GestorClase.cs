// Stand-in for PGNucleo's GestorClase (host framework): lays out field editors (Campo*), moves their values in and out of an object and checks Obligatorio.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PGNucleo
{
    public partial class GestorClase : UserControl, ISupportInitialize
    {
        public delegate void Delegate_ValorCambiado(object sender, Campo campo, EventArgs e);

        public enum ModoVisualizacionGC
        {
            Tarjeta,
            Compacto,
            EnPanelScrollHorizontal
        }

        private const int AnchoColumna = 260;
        private readonly Label _cabecera = new Label { AutoSize = false, Font = new Font(DefaultFont, FontStyle.Bold), ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft };
        private bool _soloLectura;
        private bool _suspenderRepintado;

        public event Delegate_ValorCambiado ValorCambiado;

        public GestorClase()
        {
            Configuracion = new ListaCampos(this);
            AutoScroll = true;
            Controls.Add(_cabecera);
        }

        public ListaCampos Configuracion { get; }
        public OrigenDatos_Objeto OrigenDatos { get; set; }
        public ModoVisualizacionGC ModoVisualizacion { get; set; }
        public bool MostrarCabecera { get; set; } = true;
        public string TextoCabecera { get; set; }
        public Image ImagenCabecera { get; set; }
        public bool MostrarColumnaChecks { get; set; }
        public int SeparacionCabecera { get; set; }
        public int SeparacionVertical { get; set; } = 3;
        public bool DatosModificados { get; set; }
        public bool SuspenderActualizaciones { get; set; }

        public bool SoloLectura
        {
            get => _soloLectura;
            set
            {
                _soloLectura = value;
                Configuracion.ForEach(c => c.AplicarSoloLectura());
            }
        }

        public bool SuspenderRepintado
        {
            get => _suspenderRepintado;
            set
            {
                _suspenderRepintado = value;
                Recolocar();
            }
        }

        public Campo this[int indice] => Configuracion[indice];

        public Campo this[string nombre] => Configuracion.FirstOrDefault(c => c.Nombre == nombre);

        public Campo CampoNombre(string nombre) => this[nombre];

        public void EscribirDatosEnControles()
        {
            object objeto = OrigenDatos?.Objeto;
            foreach (Campo campo in Configuracion.Where(c => c.EnOrigenDatos).ToList())
            {
                PropertyInfo propiedad = Propiedad(campo);
                if (propiedad != null && propiedad.CanRead)
                    campo.Valor = propiedad.GetValue(objeto);
            }
            DatosModificados = false;
        }

        public void LeerDatosDeControles()
        {
            DatosModificados = false;
            object objeto = OrigenDatos?.Objeto;
            foreach (Campo campo in Configuracion.Where(c => c.EnOrigenDatos))
            {
                PropertyInfo propiedad = Propiedad(campo);
                if (propiedad == null || !propiedad.CanWrite || !Convertir(campo.Valor, propiedad.PropertyType, out object valor)
                    || propiedad.CanRead && Equals(valor, propiedad.GetValue(objeto)))
                    continue;
                propiedad.SetValue(objeto, valor);
                DatosModificados = true;
            }
        }

        public bool ValidarCampos()
        {
            bool valido = true;
            foreach (Campo campo in Configuracion.Where(c => c.Visible))
            {
                campo.Error = campo.Validar();
                valido &= campo.Error == null;
            }
            return valido;
        }

        public void RegenerarConfiguracionDefecto()
        {
            Configuracion.Vaciar();
            foreach (PropertyInfo propiedad in OrigenDatos?.Clase?.GetProperties(BindingFlags.Public | BindingFlags.Instance) ?? new PropertyInfo[0])
            {
                Campo campo = CampoDefecto(Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType);
                if (campo == null || !propiedad.CanWrite || propiedad.GetIndexParameters().Length > 0
                    || propiedad.GetCustomAttribute<BrowsableAttribute>()?.Browsable == false)
                    continue;
                campo.Nombre = propiedad.Name;
                campo.Etiqueta = propiedad.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? propiedad.Name;
                campo.EnOrigenDatos = true;
                Configuracion.Add(campo);
            }
        }

        private static Campo CampoDefecto(Type tipo)
        {
            if (tipo == typeof(string))
                return new CampoTexto();
            if (tipo == typeof(bool))
                return new CampoCheck();
            if (tipo == typeof(DateTime))
                return new CampoFecha();
            if (tipo == typeof(Color))
                return new CampoColor();
            if (tipo.IsEnum)
            {
                CampoCombo combo = new CampoCombo();
                combo.SetDataSource(Enum.GetValues(tipo).Cast<object>().Select(v => new ParCombo(v.ToString(), v)).ToList(), "Texto", "Valor");
                return combo;
            }
            if (tipo.IsPrimitive && tipo != typeof(char) || tipo == typeof(decimal))
                return new CampoNumero { PermitirNegativos = true, PermitirDecimales = tipo == typeof(double) || tipo == typeof(float) || tipo == typeof(decimal) };
            return null;
        }

        private PropertyInfo Propiedad(Campo campo) =>
            OrigenDatos?.Objeto == null ? null : OrigenDatos.Clase.GetProperties().FirstOrDefault(p => p.Name == campo.Nombre);

        private static bool Convertir(object valor, Type tipo, out object resultado)
        {
            Type basico = Nullable.GetUnderlyingType(tipo) ?? tipo;
            resultado = null;
            if (valor == null || valor is string s && s.Length == 0 && basico != typeof(string))
                return !basico.IsValueType || basico != tipo;
            try
            {
                if (basico.IsInstanceOfType(valor))
                    resultado = valor;
                else if (basico.IsEnum)
                    resultado = Enum.ToObject(basico, Convert.ToInt64(valor));
                else if (valor is Color color)
                    resultado = basico == typeof(int) ? color.ToArgb() : (object)ColorTranslator.ToHtml(color);
                else
                    resultado = Convert.ChangeType(valor, basico, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
            {
                return false;
            }
        }

        internal void NotificarCambio(Campo campo)
        {
            if (SuspenderActualizaciones)
                return;
            (campo as CampoCombo)?.AvisarCambioSeleccion();
            ValorCambiado?.Invoke(this, campo, EventArgs.Empty);
        }

        internal void Reconstruir()
        {
            foreach (Campo sobrante in Controls.OfType<Campo>().Except(Configuracion).ToList())
            {
                Controls.Remove(sobrante);
                sobrante.Gestor = null;
            }
            foreach (Campo campo in Configuracion)
            {
                campo.Gestor = this;
                if (campo.Parent != this)
                    Controls.Add(campo);
                campo.AplicarSoloLectura();
            }
            Recolocar();
        }

        internal void Recolocar()
        {
            if (!_suspenderRepintado)
                PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Colocar(true);
        }

        public override Size GetPreferredSize(Size proposedSize) => Colocar(false);

        private Size Colocar(bool mover)
        {
            int arriba = 0;
            _cabecera.Visible = MostrarCabecera;
            if (MostrarCabecera)
            {
                _cabecera.Text = TextoCabecera ?? "";
                _cabecera.Image = ImagenCabecera;
                _cabecera.SetBounds(AutoScrollPosition.X + 3, AutoScrollPosition.Y, Math.Max(ClientSize.Width - 6, 10), 24);
                arriba = 24 + SeparacionCabecera;
            }
            List<List<Campo>> columnas = new List<List<Campo>> { new List<Campo>() };
            foreach (Campo campo in Configuracion)
            {
                if (campo is CampoSaltoColumna)
                    columnas.Add(new List<Campo>());
                else if (campo.Visible)
                    columnas.Last().Add(campo);
            }
            int ancho = Math.Max(AnchoColumna, (ClientSize.Width - 6) / columnas.Count);
            int alto = arriba;
            for (int i = 0; i < columnas.Count; i++)
            {
                int y = arriba;
                foreach (Campo campo in columnas[i])
                {
                    int altoCampo = campo.AltoPreferido;
                    if (mover)
                        campo.SetBounds(AutoScrollPosition.X + 3 + i * ancho, AutoScrollPosition.Y + y, ancho - 6, altoCampo);
                    y += altoCampo + SeparacionVertical;
                }
                alto = Math.Max(alto, y);
            }
            return new Size(columnas.Count * AnchoColumna, alto);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            Reconstruir();
        }

        public class ListaCampos : List<Campo>
        {
            private readonly GestorClase _gestor;

            internal ListaCampos(GestorClase gestor)
            {
                _gestor = gestor;
            }

            public new void Add(Campo campo)
            {
                base.Add(campo);
                _gestor.Reconstruir();
            }

            public void Replace(Campo anterior, Campo nuevo)
            {
                int indice = IndexOf(anterior);
                if (indice < 0)
                    base.Add(nuevo);
                else
                    this[indice] = nuevo;
                _gestor.Reconstruir();
            }

            internal void Vaciar()
            {
                Clear();
                _gestor.Reconstruir();
            }
        }

        public class OrigenDatos_Objeto
        {
            private readonly Type _clase;

            public OrigenDatos_Objeto()
            {
            }

            public OrigenDatos_Objeto(Type clase, object objeto)
            {
                _clase = clase;
                Objeto = objeto;
            }

            public object Objeto { get; set; }
            public string ClaseOrigenString { get; set; }

            internal Type Clase => Objeto?.GetType() ?? _clase;
        }
    }
}
