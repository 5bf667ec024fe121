// Stand-in for Krypton's KryptonHeaderGroup: a primary header (heading, description, image, ButtonSpecs as real buttons),
// the Panel where the children go, and a secondary header below for the ButtonSpecs placed there.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly KryptonHeader _CabeceraPrimaria = new KryptonHeader { Dock = DockStyle.Top };
        private readonly KryptonHeader _CabeceraSecundaria = new KryptonHeader { Dock = DockStyle.Bottom };
        private bool _HeaderVisibleSecondary = true;

        public KryptonHeaderGroup()
        {
            ButtonSpecs = new HeaderGroupButtonSpecCollection(this);
            Controls.Add(Panel);
            Controls.Add(_CabeceraSecundaria);
            Controls.Add(_CabeceraPrimaria);
            _CabeceraPrimaria.MouseUp += (s, e) => OnMouseUp(e);
        }

        public KryptonGroupPanel Panel { get; } = new KryptonGroupPanel();
        public HeaderGroupButtonSpecCollection ButtonSpecs { get; }
        public HeaderValues ValuesPrimary => _CabeceraPrimaria.Values;
        public PaletteHeaderGroup StateCommon { get; } = new PaletteHeaderGroup();
        /// <summary>
        /// Unlike Krypton, where these set how the headers, background and border are drawn,
        /// HeaderStylePrimary, GroupBackStyle, GroupBorderStyle and StateCommon are only stored
        /// here and change nothing on screen.
        /// </summary>
        public HeaderStyle HeaderStylePrimary { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        /// <summary>
        /// These are also only stored, so this stub shows no ButtonSpec tooltips and never
        /// collapses the group, unlike Krypton.
        /// </summary>
        public bool AllowButtonSpecToolTips { get; set; }
        public bool AutoCollapseArrow { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }

        public bool HeaderVisibleSecondary
        {
            get { return _HeaderVisibleSecondary; }
            set { _HeaderVisibleSecondary = value; _CabeceraSecundaria.Visible = value; }
        }

        // A right click on the group or its header shows its context menu.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                KryptonContextMenu?.Show(this, Cursor.Position);
            }
        }

        internal void ColocarBoton(ButtonSpecHeaderGroup spec)
        {
            KryptonHeader cabecera = spec.HeaderLocation == HeaderLocation.SecondaryHeader ? _CabeceraSecundaria : _CabeceraPrimaria;
            cabecera.Botones.Controls.Add(spec.Boton);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class HeaderGroupButtonSpecCollection : Collection<ButtonSpecHeaderGroup>
    {
        private readonly KryptonHeaderGroup _Grupo;

        public HeaderGroupButtonSpecCollection(KryptonHeaderGroup grupo)
        {
            _Grupo = grupo;
        }

        public void AddRange(IEnumerable<ButtonSpecHeaderGroup> specs)
        {
            foreach (ButtonSpecHeaderGroup spec in specs)
            {
                Add(spec);
            }
        }

        protected override void InsertItem(int index, ButtonSpecHeaderGroup item)
        {
            base.InsertItem(index, item);
            item.Owner = _Grupo;
            _Grupo.ColocarBoton(item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Boton.Parent = null;
            this[index].Owner = null;
            base.RemoveItem(index);
        }
    }
}
