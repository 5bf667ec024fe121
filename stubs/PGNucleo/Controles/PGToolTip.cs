// Stand-in for PGNucleo.ToolTip's PGToolTip (host framework): a tooltip with a title and a text per control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PGNucleo.ToolTip
{
    public class PGToolTip : Component
    {
        private readonly System.Windows.Forms.ToolTip _toolTip;
        private readonly Dictionary<Control, string[]> _textos = new Dictionary<Control, string[]>();
        private bool _eliminarSaltos;

        public PGToolTip(IContainer contenedor)
        {
            _toolTip = new System.Windows.Forms.ToolTip(contenedor);
        }

        public bool EliminarSaltosDeLinea
        {
            get => _eliminarSaltos;
            set
            {
                _eliminarSaltos = value;
                foreach (Control control in _textos.Keys)
                    Aplicar(control);
            }
        }

        public void SetTitulo(Control control, string titulo) => Poner(control, 0, titulo);

        public void SetTexto(Control control, string texto) => Poner(control, 1, texto);

        private void Poner(Control control, int parte, string valor)
        {
            if (!_textos.ContainsKey(control))
                _textos[control] = new string[2];
            _textos[control][parte] = valor;
            Aplicar(control);
        }

        private void Aplicar(Control control)
        {
            string titulo = _textos[control][0];
            string texto = _textos[control][1] ?? "";
            if (_eliminarSaltos)
                texto = texto.Replace("\r", "").Replace("\n", " ");
            _toolTip.SetToolTip(control, string.IsNullOrEmpty(titulo) ? texto : titulo + Environment.NewLine + texto);
        }
    }
}
