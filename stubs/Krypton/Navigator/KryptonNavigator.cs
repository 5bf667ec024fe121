// Stand-in for Krypton's KryptonNavigator: a TabControl whose Pages (KryptonPage) are its tabs, with SelectedPage and
// SelectedPageChanged; its look settings are kept as values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        private KryptonPage _PaginaAvisada;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
        }

        public event EventHandler SelectedPageChanged;

        public KryptonPageCollection Pages { get; }
        public NavigatorMode NavigatorMode { get; set; }
        public PaletteBackStyle PageBackStyle { get; set; }
        public bool AllowPageReorder { get; set; }
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorGroup Group { get; } = new NavigatorGroup();
        public NavigatorHeader Header { get; } = new NavigatorHeader();
        public NavigatorPanel Panel { get; } = new NavigatorPanel();
        public NavigatorToolTips ToolTips { get; } = new NavigatorToolTips();

        public KryptonPage SelectedPage
        {
            get { return SelectedTab as KryptonPage; }
            set { SelectedTab = value; AvisarCambioPagina(); }
        }

        // Sin handle (p. ej. antes de mostrarse) TabControl no avisa: se avisa aquí de cada cambio de página seleccionada.
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value; AvisarCambioPagina(); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            AvisarCambioPagina();
        }

        internal void AvisarCambioPagina()
        {
            if (SelectedPage != _PaginaAvisada)
            {
                _PaginaAvisada = SelectedPage;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator _Navegador;

        public KryptonPageCollection(KryptonNavigator navegador)
        {
            _Navegador = navegador;
        }

        public void AddRange(IEnumerable<KryptonPage> paginas)
        {
            foreach (KryptonPage pagina in paginas)
            {
                Add(pagina);
            }
        }

        protected override void InsertItem(int index, KryptonPage item)
        {
            base.InsertItem(index, item);
            _Navegador.TabPages.Insert(index, item);
            _Navegador.AvisarCambioPagina();
        }

        protected override void RemoveItem(int index)
        {
            _Navegador.TabPages.Remove(this[index]);
            base.RemoveItem(index);
            _Navegador.AvisarCambioPagina();
        }

        protected override void ClearItems()
        {
            _Navegador.TabPages.Clear();
            base.ClearItems();
            _Navegador.AvisarCambioPagina();
        }
    }
}
