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
        private bool _Creando;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
        }

        public event EventHandler SelectedPageChanged;

        public KryptonPageCollection Pages { get; }
        /// <summary>
        /// NavigatorMode and the settings objects below are only stored: every mode shows as plain
        /// tabs, whereas Krypton lays out bars, buttons, headers or an Outlook view according to
        /// the mode.
        /// </summary>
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

        // Krypton creates the content of every page, not only the selected one's (a TabControl creates the selected page only).
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (KryptonPage pagina in Pages)
                CrearPagina(pagina);
        }

        // A hidden TabPage can't be created: the page is selected for a moment, without telling SelectedPageChanged.
        internal void CrearPagina(KryptonPage pagina)
        {
            if (!Created || pagina.Created || _Creando)
                return;
            _Creando = true;
            TabPage seleccionada = SelectedTab;
            SelectedTab = pagina;
            SelectedTab = seleccionada;
            _Creando = false;
        }

        internal void AvisarCambioPagina()
        {
            if (SelectedPage != _PaginaAvisada && !_Creando)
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
            _Navegador.CrearPagina(item);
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
