/*
 * Edits the definition of one reason parameter in a dialog. The constructor adds a default-value
 * field whose kind follows the parameter's system type, and shows only the fields that fit its
 * configuration class. It then binds the configuration object and, for an existing parameter,
 * fills in the name, options and default. ValidateData checks the fields and the list rules.
 * LeerDatosDeControles writes the values back, keeping the IDs of options whose text did not
 * change.
 */
using BD;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using ListaItem = PAComun.Clases.Areas.NewSistemaCodificaciones.MotivosCodificacion.SAParametroCodificacion.SAParametroCodificacionLista.SAConfigParametroCodificacionListaItem;

namespace Modulo_Avisos.Ventanas
{
	public partial class FTipoMotivoDetallesControl : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		//-------------------------------------------------------------------
		private readonly SAParametroCodificacion _parametro;
		/// <summary>
		/// Null unless the parameter is a list; this decides whether options are shown, validated
		/// and rebuilt.
		/// </summary>
		private readonly SAConfigParametroCodificacionLista _configuracionLista;

		//-------------------------------------------------------------------
		public FTipoMotivoDetallesControl(bool esNuevo, SAParametroCodificacion parametro)
		{
			InitializeComponent();

			_parametro = parametro;
			_configuracionLista = parametro.ConfiguracionParametro as SAConfigParametroCodificacionLista;

			// Numeric defaults allow decimals and negatives, logical ones use a checkbox, and
			// every other type, lists included, takes plain text.
			GestorClase.Campo valorDefecto;
			switch (parametro.TipoSistemaParametro)
			{
				case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Numerico:
					valorDefecto = new GestorClase.CampoNumero { PermitirDecimales = true, PermitirNegativos = true };
					break;
				case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Lógico:
					valorDefecto = new GestorClase.CampoCheck();
					break;
				default:
					valorDefecto = new GestorClase.CampoTexto();
					break;
			}
			valorDefecto.Nombre = "ValorPorDefecto";
			valorDefecto.Etiqueta = "Valor por defecto";
			GCDetallesControl.Configuracion.Add(valorDefecto);
			GCDetallesControl["Opciones"].Visible = _configuracionLista != null;
			GCDetallesControl["SeleccionMultiple"].Visible = _configuracionLista != null;
			GCDetallesControl["LongitudMaxima"].Visible = parametro.ConfiguracionParametro is SAConfigParametroCodificacionTexto;
			foreach (string nombre in new[] { "Minimo", "Maximo", "Decimales", "Unidad" })
			{
				GCDetallesControl[nombre].Visible = parametro.ConfiguracionParametro is SAConfigParametroCodificacionNumerico;
			}
			// Only fields marked EnOrigenDatos are read from the configuration object. Nombre,
			// Obligatorio, Opciones and the default value are not marked, so they are set by hand.
			GCDetallesControl.OrigenDatos = new GestorClase.OrigenDatos_Objeto(parametro.ConfiguracionParametro.GetType(), parametro.ConfiguracionParametro);
			GCDetallesControl.EscribirDatosEnControles();
			GCDetallesControl["Obligatorio"].Valor = parametro.Obligatorio;

			if (!esNuevo)
			{
				GCDetallesControl["Nombre"].Valor = parametro.Nombre;
				if (_configuracionLista != null)
				{
					// Options are shown one per line in their stored order.
					GCDetallesControl["Opciones"].Valor = string.Join(Environment.NewLine, _configuracionLista.ListaValores.Select(x => x.Texto));
					valorDefecto.Valor = parametro.Valor == null ? null : parametro.InfoValorParametro;
				}
				else
				{
					valorDefecto.Valor = parametro.Valor;
				}
			}
		}

		//-------------------------------------------------------------------
		public bool ValidateData()
		{
			if (!GCDetallesControl.ValidarCampos())
			{
				return false;
			}

			if (_configuracionLista != null)
			{
				List<string> opciones = LeerOpciones();
				string valorDefecto = GCDetallesControl["ValorPorDefecto"].Valor?.ToString();
				// An option list that is empty after trimming and dropping blank lines is
				// rejected.
				if (opciones.Count == 0)
				{
					GCDetallesControl["Opciones"].Error = "Debe escribir al menos una opción";
					return false;
				}
				// The default is compared as text with the trimmed options, so it must match one
				// of them exactly.
				if (valorDefecto != null && !opciones.Contains(valorDefecto))
				{
					GCDetallesControl["ValorPorDefecto"].Error = "El valor por defecto debe ser una de las opciones";
					return false;
				}
			}

			return true;
		}

		//-------------------------------------------------------------------
		public void LeerDatosDeControles()
		{
			// Nombre is mandatory, so after a passing ValidateData its value is not null.
			_parametro.Nombre = GCDetallesControl["Nombre"].Valor.ToString();
			_parametro.Obligatorio = (bool)GCDetallesControl["Obligatorio"].Valor;
			GCDetallesControl.LeerDatosDeControles();

			if (_configuracionLista == null)
			{
				_parametro.Valor = GCDetallesControl["ValorPorDefecto"].Valor;
				return;
			}

			// The highest existing ID, or 0 when the list is empty, is the base for numbering new
			// options.
			int ultimoID = _configuracionLista.ListaValores.Select(x => x.ID).DefaultIfEmpty().Max();
			// Options whose text already existed keep their item and ID, new texts get the next
			// IDs, and missing texts are dropped. Example: items 1 "A" and 2 "B" with options "B"
			// and "C" give 2 "B" and 3 "C".
			_configuracionLista.ListaValores = LeerOpciones()
				.Select(texto => _configuracionLista.ListaValores.FirstOrDefault(x => x.Texto == texto) ?? new ListaItem { ID = ++ultimoID, Texto = texto }).ToList();

			// The default is stored as a one-element list holding the matching option's ID, or
			// null when nothing matches.
			ListaItem elegido = _configuracionLista.ListaValores.FirstOrDefault(x => x.Texto == GCDetallesControl["ValorPorDefecto"].Valor?.ToString());
			_parametro.Valor = elegido == null ? null : new List<int> { elegido.ID };
		}

		//-------------------------------------------------------------------
		private List<string> LeerOpciones()
		{
			// Splitting on '\n' and trimming removes stray '\r', blank lines are dropped, and
			// duplicates are merged in first-seen order. Example: "A\r\n\r\nB\r\nA" gives A and B.
			return (GCDetallesControl["Opciones"].Valor?.ToString() ?? "").Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0).Distinct().ToList();
		}
	}
}
