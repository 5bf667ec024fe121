// Stand-in for PAComun's PAVisorPlano (the plan viewer): shows one plan zone with the zones drawn on it as SCN objects in a grid,
// under a title; a click on a zone selects it and raises OnZonaSeleccionadaCambiada.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo.SCN;

namespace PAComun.Zonas
{
    public class PAVisorPlano : UserControl
    {
        public delegate void ZonaSeleccionadaCambiadaHandler(object sender, PLA_Zona zona);

        public event ZonaSeleccionadaCambiadaHandler OnZonaSeleccionadaCambiada;

        private readonly Label _Titulo = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
        private List<PLA_Zona> _Zonas = new List<PLA_Zona>();

        public PAVisorPlano()
        {
            ControlEscena = new SCNControlEscena { Dock = DockStyle.Fill };
            Controls.Add(ControlEscena);
            Controls.Add(_Titulo);
            ControlEscena.OnObjetoClick += (sender, objeto, e) =>
            {
                if (objeto is SCNObjeto_Zona oZona)
                {
                    BDZonaSeleccionada = oZona.BDZona;
                    OnZonaSeleccionadaCambiada?.Invoke(this, oZona.BDZona);
                }
            };
        }

        public SCNControlEscena ControlEscena { get; }

        public SCNEscena Escena => ControlEscena.Escena;

        public PLA_Zona BDZonaPlanoRaiz { get; set; }

        public PLA_Zona BDZonaPlanoActual { get; set; }

        public PLA_Zona BDZonaSeleccionada { get; set; }

        public string TituloVisor
        {
            get { return _Titulo.Text; }
            set { _Titulo.Text = value; }
        }

        // The plan on top is the first plan zone with no plan above it.
        public void Iniciar(List<PLA_Zona> zonas)
        {
            _Zonas = zonas ?? new List<PLA_Zona>();
            BDZonaPlanoRaiz = _Zonas.OrderBy(z => z.ID).FirstOrDefault(z => z.EsPlano && ZonaPlanoDeZona(z) == null);
        }

        public PLA_Zona ZonaPadre(PLA_Zona zona)
        {
            return zona?.IDPadre == null ? null : _Zonas.FirstOrDefault(z => z.ID == zona.IDPadre);
        }

        // The nearest plan zone above the zone: the plan it is drawn on.
        public PLA_Zona ZonaPlanoDeZona(PLA_Zona zona)
        {
            for (PLA_Zona z = ZonaPadre(zona); z != null; z = ZonaPadre(z))
            {
                if (z.EsPlano)
                    return z;
            }
            return null;
        }

        // The first plan drawn on the given plan (by ID).
        public PLA_Zona ZonaPrimerPlanoHijo(PLA_Zona zona)
        {
            return zona == null ? null : _Zonas.OrderBy(z => z.ID).FirstOrDefault(z => z.EsPlano && ZonaPlanoDeZona(z)?.ID == zona.ID);
        }

        public SCNObjeto ObjetoDeBDZona(PLA_Zona zona)
        {
            return zona == null ? null : Escena.Objetos.OfType<SCNObjeto_Zona>().FirstOrDefault(o => o.BDZona?.ID == zona.ID);
        }

        public void MostrarPlano(PLA_Zona zona)
        {
            MostrarPlano(zona, false);
        }

        // Shows the plan the zone is drawn on (a plan drawn on none shows itself); forzar shows the zone's own plan, drawn again.
        public void MostrarPlano(PLA_Zona zona, bool forzar)
        {
            PLA_Zona plano = zona == null || zona.EsPlano && (forzar || ZonaPlanoDeZona(zona) == null) ? zona : ZonaPlanoDeZona(zona);
            if (!forzar && plano?.ID == BDZonaPlanoActual?.ID && (plano == null || Escena.Objetos.Any()))
                return;
            Escena.Vaciar();
            BDZonaPlanoActual = plano;
            BDZonaSeleccionada = null;
            TituloVisor = plano?.Nombre ?? "";
            if (plano != null)
            {
                List<PLA_Zona> enPlano = _Zonas.Where(z => ZonaPlanoDeZona(z)?.ID == plano.ID).OrderBy(z => z.ID).ToList();
                int columnas = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(enPlano.Count)));
                for (int i = 0; i < enPlano.Count; i++)
                {
                    SCNObjeto_Zona oZona = new SCNObjeto_Zona { BDZona = enPlano[i], Seleccionable = true, Visible = true };
                    oZona.Area = new RectangleF(10 + i % columnas * 130, 10 + i / columnas * 90, 120, 80);
                    oZona.OTexto.TextoCompuesto.Titulo = enPlano[i].Nombre;
                    Escena.Objetos.Add(oZona);
                }
            }
            ControlEscena.Refresh();
        }
    }
}
