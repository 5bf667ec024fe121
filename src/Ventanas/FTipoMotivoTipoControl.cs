/*
 * Lets the user pick one motive-parameter kind from a required combo that lists every kind except
 * Desconocido, and exposes the choice through TipoControl.
 */
using BD;
using PGNucleo;
using System;
using System.Linq;

namespace Modulo_Avisos.Ventanas
{
	public partial class FTipoMotivoTipoControl : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		//-------------------------------------------------------------------
		public SBA_TipoMotivoAccionTipoParam.EnumTipoSistema TipoControl
		{
			// A null Valor falls back to Desconocido, which the combo never offers, so an unset
			// field reads as unknown.
			get { return (SBA_TipoMotivoAccionTipoParam.EnumTipoSistema?)GCTipoControl["TipoControl"].Valor ?? SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Desconocido; }
		}

		//-------------------------------------------------------------------
		public FTipoMotivoTipoControl()
		{
			// This must run first: it creates GCTipoControl and the TipoControl field that the
			// next statement fills with name/value pairs.
			InitializeComponent();

			((GestorClase.CampoCombo)GCTipoControl["TipoControl"]).SetDataSource(Enum.GetValues(typeof(SBA_TipoMotivoAccionTipoParam.EnumTipoSistema)).Cast<SBA_TipoMotivoAccionTipoParam.EnumTipoSistema>()
				.Where(x => x != SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Desconocido).Select(x => new ParCombo(x.ToString(), x)).ToList(), "Texto", "Valor");
		}
	}
}
