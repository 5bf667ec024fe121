/*
 * Edits one coded reason (SAMotivoCodificacion) in a form: name, description, phone code, image,
 * the alarm and task flags, which worker types it goes to, and its ordered list of parameters. The
 * Load handler writes an existing reason into the controls; ValidateData is the single exit path,
 * checking the input and then copying the controls back into the same object the caller passed in.
 * A private copy of the other reasons' phone codes is kept so duplicates are caught and updated
 * across repeated validations. Parameters are added, edited, soft-deleted and reordered through
 * modal dialogs, and the grid rows carry each parameter object in their Tag.
 */
using BD;
using PAComun;
using PAComun.Clases;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;
using PGNucleo;
using PGNucleo.Controles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_Avisos.Ventanas
{
	public partial class FTipoMotivo : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		//-------------------------------------------------------------------
		private readonly bool _esMotivoNuevo;
		/// <summary>
		/// Used only to read the telephony service configuration that fixes how many digits a phone
		/// code must have.
		/// </summary>
		private readonly BDDataContext _dataContext;

		/// <summary>
		/// Edited in place: validation writes straight into this instance, so the caller sees the
		/// changes through its own reference.
		/// </summary>
		private SAMotivoCodificacion _motivoCodificacion;
		/// <summary>
		/// Phone codes already taken by other reasons, used for duplicate checks and updated when a
		/// code is accepted.
		/// </summary>
		private List<string> _listaCodigosTelefonicos;

		/// <summary>
		/// Set by ChequearTipoMotivo from the checkboxes, so these hold the chosen types only after
		/// ValidateData has run.
		/// </summary>
		public bool Alarmas { get; set; }
		public bool Tareas { get; set; }
		/// <summary>
		/// Folder under the executable that holds the image library; an image path containing this
		/// name is read for a numeric code.
		/// </summary>
		private string NombreDirectorioImagenes { get; set; } = "Imagenes";

		//-------------------------------------------------------------------
		public FTipoMotivo(bool esMotivoNuevo, SAMotivoCodificacion motivoCodificacion, BDDataContext dataContext, List<string> listaCodigosTelefonicos)
		{
			InitializeComponent();

			_esMotivoNuevo = esMotivoNuevo;
			_dataContext = dataContext;
			_motivoCodificacion = motivoCodificacion;
			// ToList copies the list, so additions and removals made here never reach the caller's
			// list.
			_listaCodigosTelefonicos = listaCodigosTelefonicos.ToList();

			// When editing, the reason's own code is taken out so keeping the same code is not
			// reported as a duplicate.
			if (!esMotivoNuevo && !string.IsNullOrEmpty(_motivoCodificacion.CodigoTelefonico))
			{
				_listaCodigosTelefonicos.Remove(_motivoCodificacion.CodigoTelefonico);
			}

			// For example, an executable in C:\App gives C:\App\Imagenes as the image root.
			ImagenTipoMotivo.CarpetaRaiz = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + NombreDirectorioImagenes;
		}

		//-------------------------------------------------------------------
		public bool ValidateData()
		{
			// The checks short-circuit in this order; CheckCodigoTelefonico already writes the new
			// code into the reason and the code list when it passes, even if a later check then
			// fails.
			if (!GCDetallesTipoMotivo.ValidarCampos() || !CheckCodigoTelefonico() || !ChequearTipoMotivo() || !ChequearTipoTrabajador())
			{
				return false;
			}

			// Angle brackets are rejected in the name after the field checks pass.
			if (GCDetallesTipoMotivo["Nombre"].Valor.ToString().IndexOfAny(new char[] { '<', '>' }) != -1)
			{
				GCDetallesTipoMotivo["Nombre"].Error = "El nombre del motivo no puede contener ninguno de los siguientes caracteres: <, >";
				return false;
			}

			// Priority counts down from the top: with three rows the first gets 3 and the last 1,
			// so CargarListaParametros, which sorts by descending priority, rebuilds the order
			// shown.
			foreach (DataGridViewRow fila in DGV_Parametros.Rows)
			{
				((SAParametroCodificacion)fila.Tag).Prioridad = DGV_Parametros.Rows.Count - fila.Index;
			}

			// Copies the bound fields (name, description, active flag and the rest) from the
			// controls into the reason.
			GCDetallesTipoMotivo.LeerDatosDeControles();
			_motivoCodificacion.Imagen = ImagenTipoMotivo.Imagen;
			// Only an image from the library folder carries a code: a file named "12_x.png" gives
			// 12, while a non-numeric prefix parses to 0 and leaves CodigoImagen unchanged.
			if (ImagenTipoMotivo.RutaArchivo.Contains(NombreDirectorioImagenes))
			{
				string codigoImagen = ImagenTipoMotivo.NombreArchivo.Split(new char[] { '_' }).First();
				if (!string.IsNullOrEmpty(codigoImagen))
				{
					int.TryParse(codigoImagen, out int codigo);
					if (codigo > 0)
					{
						_motivoCodificacion.CodigoImagen = codigo;
					}
				}
			}
			_motivoCodificacion.Alarmas = (bool)GCDetallesTipoMotivo["Alarmas"]?.Valor;
			_motivoCodificacion.Tareas = (bool)GCDetallesTipoMotivo["Tareas"]?.Valor;

			// Each worker type is set from its checkbox, whether checked or not.
			_motivoCodificacion.Asignar(SBA_TipoTrabajador.EnumTipoSistema.Mantenimiento, (bool)GCAsignarTiposTrabajador["AsignarAMantenimiento"]?.Valor);
			_motivoCodificacion.Asignar(SBA_TipoTrabajador.EnumTipoSistema.Limpieza, (bool)GCAsignarTiposTrabajador["AsignarALimpieza"]?.Valor);
			_motivoCodificacion.Asignar(SBA_TipoTrabajador.EnumTipoSistema.Medico, (bool)GCAsignarTiposTrabajador["AsignarAMedicos"]?.Valor);
			_motivoCodificacion.Asignar(SBA_TipoTrabajador.EnumTipoSistema.Enfermera, (bool)GCAsignarTiposTrabajador["AsignarAEnfermeras"]?.Valor);

			return true;
		}

		//-------------------------------------------------------------------
		private void FTipoMotivo_Load(object sender, EventArgs e)
		{
			// Binding must come first, since EscribirDatosEnControles and LeerDatosDeControles
			// work through this source.
			GCDetallesTipoMotivo.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(SAMotivoCodificacion), _motivoCodificacion);

			if (!_esMotivoNuevo)
			{
				GCDetallesTipoMotivo.EscribirDatosEnControles();
				// The reason counts as an alarm or a task if any assigned worker type has that
				// flag.
				GCDetallesTipoMotivo["Alarmas"].Valor = _motivoCodificacion.QuienLoTieneAsignado.Any(x => x.Value.Alarmas);
				GCDetallesTipoMotivo["Tareas"].Valor = _motivoCodificacion.QuienLoTieneAsignado.Any(x => x.Value.Tareas);
				GCDetallesTipoMotivo["CodigoTelefonico"].Valor = _motivoCodificacion.CodigoTelefonico;
				ImagenTipoMotivo.Imagen = _motivoCodificacion.Imagen;

				CargarAsignacionTiposTrabajador();
				CargarListaParametros();
			}
			else
			{
				// A new reason starts with no image, so the designer's default picture is cleared.
				ImagenTipoMotivo.Imagen = null;
			}
		}

		//-------------------------------------------------------------------
		private void CargarAsignacionTiposTrabajador()
		{
			// Only the types present in QuienLoTieneAsignado are ticked; other boxes keep their
			// initial false. A failure is logged and the form still opens.
			try
			{
				foreach (var kvp in _motivoCodificacion.QuienLoTieneAsignado)
				{
					SBA_TipoTrabajador.EnumTipoSistema tipoTrabajadorSistema = kvp.Key;

					switch (tipoTrabajadorSistema)
					{
						case SBA_TipoTrabajador.EnumTipoSistema.Mantenimiento:
							GCAsignarTiposTrabajador["AsignarAMantenimiento"].Valor = true;
							break;
						case SBA_TipoTrabajador.EnumTipoSistema.Limpieza:
							GCAsignarTiposTrabajador["AsignarALimpieza"].Valor = true;
							break;
						case SBA_TipoTrabajador.EnumTipoSistema.Medico:
							GCAsignarTiposTrabajador["AsignarAMedicos"].Valor = true;
							break;
						case SBA_TipoTrabajador.EnumTipoSistema.Enfermera:
							GCAsignarTiposTrabajador["AsignarAEnfermeras"].Valor = true;
							break;
					}
				}
			}
			catch (Exception exception)
			{
				PGLog.LogError("Modulo_Avisos.Ventanas.CargarAsignacionTiposTrabajador: " + exception.Message, exception);
			}
		}


		//-------------------------------------------------------------------
		private bool CheckCodigoTelefonico()
		{
			// The entered code is trimmed, or null when the field is empty.
			string codigoTelefonico = GCDetallesTipoMotivo["CodigoTelefonico"].Valor?.ToString().Trim();

			// An unchanged code passes without a length or duplicate check.
			if(_motivoCodificacion.CodigoTelefonico == codigoTelefonico)
			{
				return true;
			}

			if(GCDetallesTipoMotivo["CodigoTelefonico"].Valor != null)
			{
				// Defaults to 2 digits unless the voice telephony service exists and has a
				// configuration giving DigitosAccion.
				int numeroMinDigitosAccion = 2;
				PGT_Servicio servicio = _dataContext.PGT_Servicios.FirstOrDefault(x => x.ID == (int)TPGTServicios.TelefoniaVoz);

				if (servicio != null)
				{
					PAComun.ServicioTelefonia.ConfiguracionServicioTelefonia configuracion = (PAComun.ServicioTelefonia.ConfiguracionServicioTelefonia)servicio.LeerConfiguracion();
					if(configuracion != null)
					{
						numeroMinDigitosAccion = configuracion.DigitosAccion;
					}
				}

				// With 2 digits required, "5" and "123" both fail; only an exact length passes.
				if(numeroMinDigitosAccion != codigoTelefonico.Length)
				{
					GCDetallesTipoMotivo["CodigoTelefonico"].Error = "El código debe tener " + numeroMinDigitosAccion + " dígitos";
					return false;
				}          
				else if(_listaCodigosTelefonicos.Any(x => x.Contains(codigoTelefonico)))
				{
					GCDetallesTipoMotivo["CodigoTelefonico"].Error = "El código ya existe.";
					return false;
				}
			}

			// Keeps the list in step across repeated validations: once this reason's code is in
			// the list, a new code replaces that entry and an empty one removes it; otherwise the
			// new code is appended.
			if(!string.IsNullOrEmpty(_motivoCodificacion.CodigoTelefonico) && _listaCodigosTelefonicos.Any(x => x.Contains(_motivoCodificacion.CodigoTelefonico)))
			{
				int indiceCodigoActual = _listaCodigosTelefonicos.IndexOf(_motivoCodificacion.CodigoTelefonico);

				if(string.IsNullOrEmpty(codigoTelefonico))
				{
					_listaCodigosTelefonicos.RemoveAt(indiceCodigoActual);
				}
				else
				{
					_listaCodigosTelefonicos[indiceCodigoActual] = codigoTelefonico;
				}
			}
			else
			{
            _listaCodigosTelefonicos.Add(codigoTelefonico);
			}

			// The accepted code is stored on the reason at once, so the next validation compares
			// against it.
			_motivoCodificacion.CodigoTelefonico = codigoTelefonico;

			return true;
		}

		//-------------------------------------------------------------------
		private bool ChequearTipoMotivo()
		{
			Alarmas = (bool)GCDetallesTipoMotivo["Alarmas"].Valor;
			Tareas = (bool)GCDetallesTipoMotivo["Tareas"].Valor;

			// At least one of the two types must be ticked; both fields are marked so the user
			// sees where.
			if(!Alarmas && !Tareas)
			{
				GCDetallesTipoMotivo["Tareas"].Error = "Debe chequear al menos un tipo";
				GCDetallesTipoMotivo["Alarmas"].Error = "Debe chequear al menos un tipo";
				return false;
			}

			return true;
		}

		//-------------------------------------------------------------------
		private bool ChequearTipoTrabajador()
		{
			// Fails only when all four boxes are unticked; the error is shown on the first box.
			if (new List<bool>()
			{
				(bool)GCAsignarTiposTrabajador["AsignarAMantenimiento"].Valor,
				(bool)GCAsignarTiposTrabajador["AsignarALimpieza"]?.Valor,
				(bool)GCAsignarTiposTrabajador["AsignarAMedicos"]?.Valor,
				(bool)GCAsignarTiposTrabajador["AsignarAEnfermeras"]?.Valor
			}
			.All(x => x == false))
			{
				GCAsignarTiposTrabajador["AsignarAMantenimiento"].Error = "Debe chequear al menos un tipo de trabajador";

				return false;
			}

			return true;
		}

		//-------------------------------------------------------------------
		private void _PanelControlesMotivo_BotonNuevoPulsado(object sender)
		{
			// First dialog: the user picks a parameter type, and dialogo_OnAceptar handles
			// acceptance.
			FTipoMotivoTipoControl tipoControl = new FTipoMotivoTipoControl();
			PGDialogoModal dialogo = new PGDialogoModal();

			dialogo.OnAceptar += dialogo_OnAceptar;

			string nombreTipoMotivo = GCDetallesTipoMotivo["Nombre"].Valor?.ToString() ?? "";
			dialogo.Mostrar("Parámetro asociado al motivo " + nombreTipoMotivo, "", tipoControl);

			// Disposed once Mostrar returns.
			dialogo.Dispose();
		}

		//-------------------------------------------------------------------
		private bool dialogo_OnAceptar(object sender)
		{
			SBA_TipoMotivoAccionTipoParam.EnumTipoSistema tipoControl = ((sender as PGDialogoModal).Control as FTipoMotivoTipoControl).TipoControl;

			// No type chosen: returns false without building a parameter.
			if(tipoControl == SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Desconocido)
			{
				return false;
			}

			SAParametroCodificacion parametro = null;

			// Each type maps to its own parameter subclass, recorded in TipoSistemaParametro.
			switch(tipoControl)
			{
				case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Texto:
					parametro = new SAParametroCodificacionTexto();
					break;

				case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Numerico:
					parametro = new SAParametroCodificacionNumerico();
					break;

				case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Lógico:
					parametro = new SAParametroCodificacionCheck();
					break;

				case SBA_TipoMotivoAccionTipoParam.EnumTipoSistema.Elección:
					parametro = new SAParametroCodificacionLista();
					break;
			}

			parametro.TipoSistemaParametro = tipoControl;

			FTipoMotivoDetallesControl tipoMotivoDetallesControl = new FTipoMotivoDetallesControl(true, parametro);
			using PGDialogoModal detallesControlDialogo = new PGDialogoModal();
			detallesControlDialogo.OnAceptar += DetallesControl_OnAceptar;

			(sender as PGDialogoModal).Hide();
			if(detallesControlDialogo.Mostrar("Tipo motivo", "", tipoMotivoDetallesControl))
			{
				// Only an accepted details dialog adds the parameter, to both the reason's list
				// and a new grid row at the bottom.
				_motivoCodificacion.ListaParametros.Add(parametro);
				InsertarFilaParametro(DGV_Parametros.Rows.Add(1), parametro);
				return true;
			}
			else
			{
				return true;
			}
		}

		//-------------------------------------------------------------------
		private bool DetallesControl_OnAceptar(object sender)
		{
			FTipoMotivoDetallesControl panelDetallesControl = (sender as PGDialogoModal).Control as FTipoMotivoDetallesControl;
			try
			{
				// Invalid input or a thrown exception returns false; the values are read into the
				// parameter only after validation succeeds.
				if (!panelDetallesControl.ValidateData())
				{
					return false;
				}
				panelDetallesControl.LeerDatosDeControles();
			}
			catch (Exception ex)
			{
				PGMessageBox.Error(ex.Message);
				return false;
			}

			return true;
		}

		//-------------------------------------------------------------------
		private void _PanelControlesMotivo_BotonEliminarPulsado(object sender)
		{
			SAParametroCodificacion parametro = DGV_Parametros.CurrentRow.Tag as SAParametroCodificacion;

			if (PGMessageBox.Preguntar("¿Desea eliminar el parámetro?"))
			{
				// Soft delete: the parameter stays in ListaParametros with Activo false, and the
				// grid cell is updated to match.
				_motivoCodificacion.ListaParametros[_motivoCodificacion.ListaParametros.IndexOf(parametro)].Activo = false;

				PGMessageBox.Avisar("De momento se marca el parámetro como No Activo. Al guardar en la Base de Datos, se eliminará si el parámetro no está en uso");

				DGV_Parametros.CurrentRow.Cells[_CParametroActivo.Name].Value = false;
			}
		}

		//-------------------------------------------------------------------
		private void CargarListaParametros()
		{
			DGV_Parametros.Rows.Clear();

			// Active parameters come first, each group in descending priority.
			foreach (SAParametroCodificacion elemento in _motivoCodificacion.ListaParametros.OrderByDescending(x => x.Activo).ThenByDescending(x => x.Prioridad))
			{
				InsertarFilaParametro(DGV_Parametros.Rows.Add(1), elemento);
			}
		}

		//-------------------------------------------------------------------
		private void InsertarFilaParametro(int fila, SAParametroCodificacion t)
		{
			// The row's Tag holds the parameter object, which the edit, delete and priority code
			// read back.
			var fila_r = DGV_Parametros.Rows[fila];

			fila_r.Tag = t;

			fila_r.Cells["pgDataGridViewColumn_Extra1"].Value = t.Nombre;
			fila_r.Cells["pgDataGridViewColumn_Extra2"].Value = t.ConfiguracionParametro.TextoCompuesto;
			fila_r.Cells[_CParametroActivo.Name].Value = t.Activo;
			fila_r.Cells[_CValorDefecto.Name].Value = t.InfoValorParametro;
		}

		//-------------------------------------------------------------------
		private void EditarParametroMotivo()
		{
			SAParametroCodificacion parametro = DGV_Parametros.CurrentRow.Tag as SAParametroCodificacion;

			// The parameter is edited in place; on acceptance its row is redrawn from the updated
			// object.
			FTipoMotivoDetallesControl panelDetallesControl = new FTipoMotivoDetallesControl(false, parametro);
			using PGDialogoModal detallesControlDialogo = new PGDialogoModal();
			detallesControlDialogo.OnAceptar += DetallesControl_OnAceptar;
			if (detallesControlDialogo.Mostrar("Tipo motivo", "", panelDetallesControl))
			{
				InsertarFilaParametro(DGV_Parametros.CurrentRow.Index, parametro);
			}
		}





		//-------------------------------------------------------------------
		#region <Botones gestión parámetro>

		//-------------------------------------------------------------------
		private void pgControlPanelGestion1_BotonEditarPulsado(object sender)
		{
			EditarParametroMotivo();
		}

		//-------------------------------------------------------------------
		private void pgControlPanelGestion1_BotonBajarPulsado(object sender)
		{
			if (DGV_Parametros.SelectedRows.Count == 0)
			{
				return;
			}

			// Moving down stops at the last row and moving up at the first, so the neighbour index
			// stays in range.
			if (DGV_Parametros.SelectedRows[0].Index == DGV_Parametros.RowCount - 1)
			{
				return;
			}

			int fila_origen = DGV_Parametros.SelectedRows[0].Index;
			IntercambiarParametros(DGV_Parametros, fila_origen, fila_origen + 1);
		}

		//-------------------------------------------------------------------
		private void pgControlPanelGestion1_BotonSubirPulsado(object sender)
		{
			if (DGV_Parametros.SelectedRows.Count == 0)
			{
				return;
			}

			if (DGV_Parametros.SelectedRows[0].Index == 0)
			{
				return;
			}

			int fila_origen = DGV_Parametros.SelectedRows[0].Index;
			IntercambiarParametros(DGV_Parametros, fila_origen, fila_origen - 1);
		}

		//-------------------------------------------------------------------
		private void IntercambiarParametros(PGDataGridEnPanel dgv, int fila_origen, int fila_destino)
		{
			// Moves the neighbour row instead of the selected one: moving row 2 down removes row
			// 3, reinserts it at 2, so the original row sits at 3, which is then selected.
			DataGridViewRow fila_a_insertar = dgv.Rows[fila_destino];
			dgv.Rows.RemoveAt(fila_destino);
			dgv.Rows.Insert(fila_origen, fila_a_insertar);
			dgv.ClearSelection();
			dgv.Rows[fila_destino].Selected = true;
		}

		#endregion
	}
}
