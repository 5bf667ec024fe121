// Stand-in for PGNucleo's GestorClase field editors (host framework): text, number, check, combo, checked list, date, date range, colour, radio buttons, label, heading, button, column break.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    public partial class GestorClase
    {
        public class CampoTexto : Campo
        {
            protected readonly TextBox _texto = new TextBox();
            private object _valorInicial;
            private int _altura = 60;

            public CampoTexto()
            {
                _texto.TextChanged += (s, e) => Cambiar(LeerTexto());
                Montar(_texto);
            }

            public int Tamano
            {
                get => _texto.MaxLength;
                set => _texto.MaxLength = value > 0 ? value : 32767;
            }

            public bool MultiLinea
            {
                get => _texto.Multiline;
                set
                {
                    _texto.Multiline = value;
                    _texto.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                    AjustarAltura();
                }
            }

            public int Altura
            {
                get => _altura;
                set
                {
                    _altura = value;
                    AjustarAltura();
                }
            }

            public char SeparadorMAC { get; set; }

            public object ValorInicial
            {
                get => _valorInicial;
                set
                {
                    _valorInicial = value;
                    Valor = value;
                }
            }

            private void AjustarAltura()
            {
                if (_texto.Multiline)
                    _texto.Height = _altura;
                Recolocar();
            }

            protected virtual object LeerTexto() => _texto.Text.Length == 0 ? null : _texto.Text;

            protected override void MostrarValor() => _texto.Text = Convert.ToString(_valor, CultureInfo.CurrentCulture);

            protected override void PonerSoloLectura(bool soloLectura) => _texto.ReadOnly = soloLectura;
        }

        public class CampoNumero : CampoTexto
        {
            public CampoNumero()
            {
                _texto.TextAlign = HorizontalAlignment.Right;
                _texto.KeyPress += FiltrarTecla;
            }

            public bool PermitirDecimales { get; set; }
            public bool PermitirNegativos { get; set; }
            public object Maximo { get; set; }
            public object Minimo { get; set; }
            public object ValorFueraRango { get; set; }

            private void FiltrarTecla(object sender, KeyPressEventArgs e)
            {
                string separador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || PermitirNegativos && e.KeyChar == '-'
                    || PermitirDecimales && separador.IndexOf(e.KeyChar) >= 0);
            }

            // A number typed in: int when whole and decimals are not allowed, double otherwise; text that is no number stays text (invalid).
            protected override object LeerTexto()
            {
                string texto = _texto.Text.Trim();
                if (texto.Length == 0)
                    return null;
                if (!double.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out double numero))
                    return texto;
                if (!PermitirDecimales && numero == Math.Floor(numero) && numero >= int.MinValue && numero <= int.MaxValue)
                    return (int)numero;
                return numero;
            }

            protected internal override string Validar()
            {
                string error = base.Validar();
                if (error != null || _valor == null)
                    return error;
                if (_valor is string texto && !double.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out _))
                    return "El valor no es un número válido";
                double numero = Convert.ToDouble(_valor, CultureInfo.CurrentCulture);
                if (Minimo != null && numero < Convert.ToDouble(Minimo) || Maximo != null && numero > Convert.ToDouble(Maximo) || !PermitirNegativos && numero < 0)
                    return "El valor está fuera del rango permitido";
                return null;
            }
        }

        public class CampoCheck : Campo
        {
            private readonly CheckBox _check = new CheckBox();
            private bool _valorInicial;

            public CampoCheck()
            {
                _valor = false;
                _check.CheckedChanged += (s, e) => Cambiar(_check.Checked);
                Montar(_check, 24);
            }

            public bool ValorInicial
            {
                get => _valorInicial;
                set
                {
                    _valorInicial = value;
                    Valor = value;
                }
            }

            protected override bool EtiquetaPropia => false;

            protected override object Normalizar(object valor) => valor is bool marcado && marcado;

            protected override void MostrarValor() => _check.Checked = (bool)_valor;

            protected override void EtiquetaCambiada(string texto) => _check.Text = texto;
        }

        // A field whose values come from a data source: the elements' ValueMember are the values, their DisplayMember the texts shown.
        public abstract class CampoLista : Campo
        {
            private object _origen;
            protected string _displayMember;
            protected string _valueMember;
            protected List<object> _valores = new List<object>();

            public object DataSource
            {
                get => _origen;
                set
                {
                    _origen = value;
                    Rellenar();
                }
            }

            public string DisplayMember
            {
                get => _displayMember;
                set
                {
                    _displayMember = value;
                    Rellenar();
                }
            }

            public string ValueMember
            {
                get => _valueMember;
                set
                {
                    _valueMember = value;
                    Rellenar();
                }
            }

            private void Rellenar()
            {
                List<object> elementos = (_origen as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                _valores = elementos.Select(e => Miembro(e, _valueMember)).ToList();
                MostrarElementos(elementos.Select(e => (object)Convert.ToString(Miembro(e, _displayMember))).ToArray());
            }

            protected abstract void MostrarElementos(object[] textos);
        }

        public class CampoCombo : CampoLista
        {
            public delegate void Delegate_CambioSeleccion(object sender, CampoCombo campo, EventArgs e);

            private readonly ComboBox _combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

            public event Delegate_CambioSeleccion CambioSeleccion;

            public CampoCombo()
            {
                _combo.SelectedIndexChanged += (s, e) => Cambiar(_combo.SelectedIndex < 0 ? null : _valores[_combo.SelectedIndex]);
                Montar(_combo);
            }

            public void SetDataSource(object dataSource, string displayMember, string valueMember)
            {
                _displayMember = displayMember;
                _valueMember = valueMember;
                DataSource = dataSource;
            }

            internal void AvisarCambioSeleccion() => CambioSeleccion?.Invoke(Gestor, this, EventArgs.Empty);

            protected override void MostrarElementos(object[] textos)
            {
                _combo.BeginUpdate();
                _combo.Items.Clear();
                _combo.Items.AddRange(textos);
                _combo.EndUpdate();
                Valor = _valor;
            }

            protected override object Normalizar(object valor) => _valores.FirstOrDefault(v => Iguales(v, valor)) ?? valor;

            protected override void MostrarValor() => _combo.SelectedIndex = _valor == null ? -1 : _valores.FindIndex(v => Iguales(v, _valor));
        }

        public class CampoComboCheck : CampoLista
        {
            private readonly CheckedListBox _lista = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };

            public CampoComboCheck()
            {
                _valor = new List<object>();
                _lista.ItemCheck += (s, e) => Cambiar(_valores.Where((v, i) => i == e.Index ? e.NewValue == CheckState.Checked : _lista.GetItemChecked(i)).ToList());
                Montar(_lista, 120);
            }

            public List<object> Valores
            {
                get => new List<object>((List<object>)_valor);
                set => Valor = value;
            }

            public List<object> ValoresTexto
            {
                get => Enumerable.Range(0, _lista.Items.Count).Where(_lista.GetItemChecked).Select(i => _lista.Items[i]).ToList();
                set
                {
                    if (value != null)
                        Valores = _valores.Where((v, i) => value.Contains(_lista.Items[i])).ToList();
                }
            }

            protected override bool EstaVacio => ((List<object>)_valor).Count == 0;

            protected override void MostrarElementos(object[] textos)
            {
                _lista.Items.Clear();
                _lista.Items.AddRange(textos);
                Refrescar();
            }

            protected override object Normalizar(object valor) =>
                (valor as IEnumerable)?.Cast<object>().Select(v => _valores.FirstOrDefault(e => Iguales(e, v)) ?? v).ToList() ?? new List<object>();

            protected override void MostrarValor()
            {
                for (int i = 0; i < _lista.Items.Count; i++)
                    _lista.SetItemChecked(i, ((List<object>)_valor).Any(v => Iguales(v, _valores[i])));
            }
        }

        public class CampoFecha : Campo
        {
            private readonly DateTimePicker _fecha = new DateTimePicker { Format = DateTimePickerFormat.Custom };
            private PGFormatoFecha _formato;
            private DateTime? _valorInicial;

            public CampoFecha()
            {
                FormatoDateTime = PGFormatoFecha.ShortDate;
                _fecha.ValueChanged += (s, e) => Cambiar(_fecha.ShowCheckBox && !_fecha.Checked ? null : (object)_fecha.Value);
                Montar(_fecha);
            }

            public CampoFecha(string etiqueta, string nombre, string textoAyuda, bool obligatorio) : this()
            {
                Etiqueta = etiqueta;
                Nombre = nombre;
                TextoAyuda = textoAyuda;
                Obligatorio = obligatorio;
            }

            public PGFormatoFecha FormatoDateTime
            {
                get => _formato;
                set
                {
                    _formato = value;
                    _fecha.CustomFormat = Patron(value);
                    _fecha.ShowUpDown = value == PGFormatoFecha.HH_MM;
                }
            }

            public bool MostrarCheck
            {
                get => _fecha.ShowCheckBox;
                set
                {
                    _fecha.ShowCheckBox = value;
                    Refrescar();
                }
            }

            // With MostrarCheck the field starts unchecked (no value) and the initial value is only what the picker shows.
            public DateTime? ValorInicial
            {
                get => _valorInicial;
                set
                {
                    _valorInicial = value;
                    Valor = MostrarCheck ? _valor : value;
                    Refrescar();
                }
            }

            internal static string Patron(PGFormatoFecha formato) =>
                formato == PGFormatoFecha.HH_MM ? "HH:mm" : formato == PGFormatoFecha.DD_MM_YYYY_HH_MM ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy";

            internal static DateTime Limitar(DateTime fecha) =>
                fecha < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : fecha > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : fecha;

            protected override object Normalizar(object valor) => valor as DateTime?;

            protected override void MostrarValor()
            {
                DateTime? fecha = (DateTime?)_valor ?? _valorInicial;
                if (fecha.HasValue)
                    _fecha.Value = Limitar(fecha.Value);
                if (_fecha.ShowCheckBox)
                    _fecha.Checked = _valor != null;
            }
        }

        public class CampoRangoFecha : Campo
        {
            private readonly DateTimePicker _desde = new DateTimePicker { Format = DateTimePickerFormat.Custom };
            private readonly DateTimePicker _hasta = new DateTimePicker { Format = DateTimePickerFormat.Custom };
            private PGFormatoFecha _formato;

            public CampoRangoFecha()
            {
                Panel panel = new Panel();
                panel.Controls.Add(_desde);
                panel.Controls.Add(_hasta);
                panel.Layout += (s, e) =>
                {
                    _desde.SetBounds(0, 0, panel.Width / 2 - 2, _desde.Height);
                    _hasta.SetBounds(panel.Width / 2 + 2, 0, panel.Width / 2 - 2, _hasta.Height);
                };
                FormatoDateTime = PGFormatoFecha.ShortDate;
                _valor = new PGRangoFecha(_desde.Value, null);
                _desde.ValueChanged += (s, e) => Cambiar(Leer());
                _hasta.ValueChanged += (s, e) => Cambiar(Leer());
                Montar(panel, _desde.Height);
            }

            public PGFormatoFecha FormatoDateTime
            {
                get => _formato;
                set
                {
                    _formato = value;
                    _desde.CustomFormat = _hasta.CustomFormat = CampoFecha.Patron(value);
                }
            }

            public bool MostrarCheckHasta
            {
                get => _hasta.ShowCheckBox;
                set
                {
                    _hasta.ShowCheckBox = value;
                    Refrescar();
                }
            }

            protected override bool EstaVacio => ((PGRangoFecha)_valor).Desde == null;

            private PGRangoFecha Leer() => new PGRangoFecha(_desde.Value, _hasta.ShowCheckBox && !_hasta.Checked ? null : (DateTime?)_hasta.Value);

            protected override object Normalizar(object valor) => valor as PGRangoFecha ?? new PGRangoFecha();

            protected override void MostrarValor()
            {
                PGRangoFecha rango = (PGRangoFecha)_valor;
                if (rango.Desde.HasValue)
                    _desde.Value = CampoFecha.Limitar(rango.Desde.Value);
                if (rango.Hasta.HasValue)
                    _hasta.Value = CampoFecha.Limitar(rango.Hasta.Value);
                if (_hasta.ShowCheckBox)
                    _hasta.Checked = rango.Hasta.HasValue;
            }
        }

        public class CampoColor : Campo
        {
            private readonly Button _boton = new Button { FlatStyle = FlatStyle.Flat };
            private Color _valorInicial;

            public CampoColor()
            {
                _boton.Click += Elegir;
                Montar(_boton, 26);
            }

            public Color ValorInicial
            {
                get => _valorInicial;
                set
                {
                    _valorInicial = value;
                    Valor = value;
                }
            }

            private void Elegir(object sender, EventArgs e)
            {
                using (ColorDialog dialogo = new ColorDialog { Color = (_valor as Color?) ?? Color.Black })
                {
                    if (dialogo.ShowDialog(this) != DialogResult.OK)
                        return;
                    Cambiar(dialogo.Color);
                    Refrescar();
                }
            }

            protected override object Normalizar(object valor) =>
                valor is int argb ? Color.FromArgb(argb) : valor is string html && html.Length > 0 ? ColorTranslator.FromHtml(html) : valor as Color?;

            protected override void MostrarValor() => _boton.BackColor = _valor is Color color ? Color.FromArgb(255, color) : SystemColors.Control;
        }

        public class CampoRadioButtons : Campo
        {
            private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false };

            public CampoRadioButtons(string etiqueta, string nombre, string textoAyuda, List<ParCombo> datos, string displayMember, string valueMember, bool obligatorio)
            {
                Etiqueta = etiqueta;
                Nombre = nombre;
                TextoAyuda = textoAyuda;
                Obligatorio = obligatorio;
                foreach (ParCombo dato in datos)
                {
                    RadioButton opcion = new RadioButton { Text = Convert.ToString(Miembro(dato, displayMember)), Tag = Miembro(dato, valueMember), AutoSize = true };
                    opcion.CheckedChanged += (s, e) =>
                    {
                        if (opcion.Checked)
                            Cambiar(opcion.Tag);
                    };
                    _panel.Controls.Add(opcion);
                }
                Montar(_panel, datos.Count * 24 + 4);
            }

            protected override object Normalizar(object valor) => _panel.Controls.Cast<Control>().Select(c => c.Tag).FirstOrDefault(v => Iguales(v, valor)) ?? valor;

            protected override void MostrarValor()
            {
                foreach (RadioButton opcion in _panel.Controls)
                    opcion.Checked = _valor != null && Iguales(opcion.Tag, _valor);
            }
        }

        public class CampoEtiqueta : Campo
        {
            private readonly Label _texto = new Label { AutoSize = false, AutoEllipsis = true };

            public CampoEtiqueta()
            {
                Montar(_texto, 20);
            }

            protected override void MostrarValor() => _texto.Text = Convert.ToString(_valor, CultureInfo.CurrentCulture);
        }

        public class CampoRotulo : Campo
        {
            public CampoRotulo(string texto)
            {
                Montar(new Label { Text = texto, AutoSize = false, Font = new Font(DefaultFont, FontStyle.Bold) }, 20);
            }
        }

        public class CampoBoton : Campo
        {
            private readonly Button _boton = new Button();

            public CampoBoton()
            {
                Montar(_boton, 26);
            }

            public bool CentrarTexto
            {
                get => _boton.TextAlign == ContentAlignment.MiddleCenter;
                set => _boton.TextAlign = value ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }

            protected override bool EtiquetaPropia => false;

            protected override void EtiquetaCambiada(string texto) => _boton.Text = texto;
        }

        public class CampoSaltoColumna : Campo
        {
            public object PorcentajeAncho { get; set; }
        }
    }
}
