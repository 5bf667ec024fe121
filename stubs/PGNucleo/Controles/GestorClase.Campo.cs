// Stand-in for PGNucleo's GestorClase.Campo (host framework): one labelled editor of a GestorClase, with its value, Obligatorio and error text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PGNucleo
{
    public partial class GestorClase
    {
        public class Campo : Control
        {
            private const int AltoEtiqueta = 18;
            private const int AltoError = 16;
            private readonly Label _etiqueta = new Label { AutoSize = false, AutoEllipsis = true };
            private readonly Label _error = new Label { AutoSize = false, ForeColor = Color.Red, Visible = false };
            private string _nombre;
            private string _textoEtiqueta;
            private string _textoError;
            private bool _visible = true;
            private bool _mostrarEtiqueta = true;
            private bool _obligatorio;
            private bool _soloLectura;
            protected object _valor;
            protected Control _editor;
            private bool _actualizando;

            public Campo()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                Controls.Add(_etiqueta);
                Controls.Add(_error);
            }

            internal GestorClase Gestor { get; set; }

            public string Nombre
            {
                get => _nombre;
                set
                {
                    _nombre = value;
                    Name = value ?? "";
                    ActualizarEtiqueta();
                }
            }

            public string Etiqueta
            {
                get => _textoEtiqueta;
                set
                {
                    _textoEtiqueta = value;
                    ActualizarEtiqueta();
                }
            }

            public bool Obligatorio
            {
                get => _obligatorio;
                set
                {
                    _obligatorio = value;
                    ActualizarEtiqueta();
                }
            }

            public bool MostrarEtiqueta
            {
                get => _mostrarEtiqueta;
                set
                {
                    _mostrarEtiqueta = value;
                    Recolocar();
                }
            }

            public bool SoloLectura
            {
                get => _soloLectura;
                set
                {
                    _soloLectura = value;
                    AplicarSoloLectura();
                }
            }

            public new bool Visible
            {
                get => _visible;
                set
                {
                    _visible = value;
                    base.Visible = value;
                    Gestor?.Recolocar();
                }
            }

            public string Error
            {
                get => _textoError;
                set
                {
                    _textoError = string.IsNullOrEmpty(value) ? null : value;
                    _error.Text = _textoError;
                    _error.Visible = _textoError != null;
                    Recolocar();
                }
            }

            public string TextoAyuda { get; set; }
            public bool EnOrigenDatos { get; set; }
            public int SeparacionVertical { get; set; }

            public virtual object Valor
            {
                get => _valor;
                set
                {
                    object anterior = _valor;
                    _valor = Normalizar(value);
                    Refrescar();
                    if (!Iguales(anterior, _valor))
                        Gestor?.NotificarCambio(this);
                }
            }

            internal int AltoPreferido => (EtiquetaVisible ? AltoEtiqueta : 0) + (_editor?.Height ?? 0) + (_textoError != null ? AltoError : 0) + SeparacionVertical;

            private bool EtiquetaVisible => _mostrarEtiqueta && EtiquetaPropia;

            protected virtual bool EtiquetaPropia => true;

            protected virtual bool EstaVacio => _valor == null || _valor is string texto && texto.Trim().Length == 0;

            protected internal virtual string Validar() =>
                Obligatorio && EstaVacio ? string.Format(Properties.Resources.GestorClase_Obligatorio, Etiqueta ?? Nombre) : null;

            protected virtual object Normalizar(object valor) => valor;

            protected virtual void MostrarValor()
            {
            }

            protected virtual void EtiquetaCambiada(string texto)
            {
            }

            protected virtual void PonerSoloLectura(bool soloLectura)
            {
                if (_editor != null)
                    _editor.Enabled = !soloLectura;
            }

            internal void AplicarSoloLectura() => PonerSoloLectura(_soloLectura || (Gestor?.SoloLectura ?? false));

            protected void Montar(Control editor, int? alto = null)
            {
                _editor = editor;
                if (alto.HasValue)
                    editor.Height = alto.Value;
                Controls.Add(editor);
                ActualizarEtiqueta();
            }

            // A change made by the user in the editor.
            protected void Cambiar(object valor)
            {
                if (_actualizando)
                    return;
                _valor = valor;
                Error = null;
                Gestor?.NotificarCambio(this);
            }

            protected void Refrescar()
            {
                _actualizando = true;
                try
                {
                    MostrarValor();
                }
                finally
                {
                    _actualizando = false;
                }
            }

            protected void Recolocar()
            {
                PerformLayout();
                Gestor?.Recolocar();
            }

            private void ActualizarEtiqueta()
            {
                string texto = (_textoEtiqueta ?? _nombre ?? "") + (_obligatorio ? " *" : "");
                _etiqueta.Text = texto;
                EtiquetaCambiada(texto);
            }

            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                int y = EtiquetaVisible ? AltoEtiqueta : 0;
                _etiqueta.Visible = EtiquetaVisible;
                _etiqueta.SetBounds(0, 0, Width, AltoEtiqueta);
                if (_editor != null)
                {
                    _editor.SetBounds(0, y, Width, _editor.Height);
                    y += _editor.Height;
                }
                _error.SetBounds(0, y, Width, AltoError);
            }

            protected static object Miembro(object objeto, string miembro)
            {
                if (objeto == null || string.IsNullOrEmpty(miembro))
                    return objeto;
                System.Reflection.PropertyInfo propiedad = objeto.GetType().GetProperty(miembro);
                return propiedad == null ? objeto : propiedad.GetValue(objeto);
            }

            protected static bool Iguales(object a, object b) =>
                Equals(a, b) || a != null && b != null && a.GetType() != b.GetType() && !(a is Enum) && !(b is Enum) && a.ToString() == b.ToString();
        }
    }
}
