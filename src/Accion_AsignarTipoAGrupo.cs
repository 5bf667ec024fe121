/*
 * Edits a worker group's type and its two supervisor flags through a modal form, then saves and
 * notifies the server. EjecutarAccion loads the group in one BDDataContext and builds a
 * GestorClase with a type combo and two check boxes prefilled from the group. It shows that form
 * in a PGDialogoModal. On acceptance it writes the chosen values back and applies the type with
 * AsignarTipoTrabajador on the same context. It inspects the pending change set before
 * SubmitChanges, so the server event goes out only when there were changes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Modulo_GestionTrabajadores;
using BD;
using PGNucleo;
using PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos;

namespace Modulo_Avisos
{
    public class Accion_AsignarTipoAGrupo : PGAccionApartado
    {
        public override string Nombre
        {
            get
            {
                return Properties.Resources.Accion_AsignarTipoAGrupo_Nombre;
            }
        }

        public override string Descripcion
        {
            get
            {
                return Properties.Resources.Accion_AsignarTipoAGrupo_Nombre_Desc;
            }
        }

        public override string Grupo
        {
            get
            {
                return Properties.Resources.Acciones_Apartado_TipoTrabajador;
            }
        }

        public override int IDApartado
        {
            get { return 1001; }
        }

        public override int Posicion
        {
            get { return 1; }
        }

        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        public override bool ModificaDatos
        {
            get { return true; }
        }

        public override System.Drawing.Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Apartado_GrupoTrabajadores, PGTipoIcono.IconoIzquierdaAbajo, TamañoImagenPorDefecto);
            }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (BDDataContext bd = new BDDataContext())
            {
                // If the ID is null, idEntidad.Value throws InvalidOperationException. First
                // throws InvalidOperationException when no group has this ID.
                TRA_GrupoTrabajador entidadActual = bd.TRA_GrupoTrabajadors.First(gt => gt.ID == idEntidad.Value);
                PGDialogoModal dialogo = new PGDialogoModal();
                GestorClase _gestor = new GestorClase();

                GestorClase.CampoCombo _cbTipo = new GestorClase.CampoCombo()
                {
                    Nombre = "Tipo",
                    Etiqueta = Properties.Resources.Acciones_Apartado_TipoTrabajador,
                    MostrarEtiqueta = true
                };
                // Lists every SBA_TipoTrabajador, showing Nombre and storing ID. The group's
                // current type is preselected, or nothing when the group has no type.
                _cbTipo.SetDataSource(bd.SBA_TipoTrabajadors, "Nombre", "ID");
                _cbTipo.Valor = entidadActual.SBA_TipoTrabajador?.ID;
                _gestor.MostrarCabecera = false;
                _gestor.Configuracion.Add(_cbTipo);

                // A null flag on the group is shown unchecked, because of the ?? false fallback;
                // the same applies to the global flag below.
                GestorClase.CampoCheck _supervisorLocal = new GestorClase.CampoCheck()
                {
                    Nombre = "SupervisorLocal",
                    Etiqueta = Properties.Resources.Accion_AsignarTipoAGrupo_SupervisorLocal,
                    TextoAyuda = Properties.Resources.Accion_AsignarTipoAGrupo_SupervisorLocal_Desc,
                    MostrarEtiqueta = true,
                    Valor = entidadActual.EsSupervisorLocal ?? false
                };
                _gestor.Configuracion.Add(_supervisorLocal);

                GestorClase.CampoCheck _supervisorGlobal = new GestorClase.CampoCheck()
                {
                    Nombre = "SupervisorGlobal",
                    Etiqueta = Properties.Resources.Accion_AsignarTipoAGrupo_SupervisorGlobal,
                    TextoAyuda = Properties.Resources.Accion_AsignarTipoAGrupo_SupervisorGlobal_Desc,
                    MostrarEtiqueta = true,
                    Valor = entidadActual.EsSupervisorGlobal ?? false
                };
                _gestor.Configuracion.Add(_supervisorGlobal);

                // Cancelling disposes the form objects and returns before any value is written, so
                // nothing is submitted.
                if (!dialogo.Mostrar("Asignación de Tipo y nivel de supervisión al grupo ", entidadActual.Nombre, _gestor))
                {
                    _gestor.Dispose();
                    dialogo.Dispose();
                    return;
                }
                // FirstOrDefault returns null when no type matches the combo value, and that null
                // is what AsignarTipoTrabajador receives.
                SBA_TipoTrabajador tipo = bd.SBA_TipoTrabajadors.FirstOrDefault(tt => tt.ID == (int?)_cbTipo.Valor);
                entidadActual.EsSupervisorGlobal = (bool?)_supervisorGlobal.Valor;
                entidadActual.EsSupervisorLocal = (bool?)_supervisorLocal.Valor;

                // This runs on the same context, so anything it inserts, deletes or updates joins
                // the change set measured next.
                entidadActual.AsignarTipoTrabajador(bd, tipo);

                // This is read before SubmitChanges, which clears the pending lists once they are
                // saved. Example: changing only one supervisor flag gives Updates.Count 1, so
                // hayCambios is true.
                bool hayCambios = bd.GetChangeSet().Inserts.Count > 0 || bd.GetChangeSet().Deletes.Count > 0 || bd.GetChangeSet().Updates.Count > 0;

                bd.SubmitChanges();
                // The event is reached only after SubmitChanges returns without throwing, and only
                // when the change set was not empty.
                if (hayCambios)
                    PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(new PAEvento_TrabajadoresModificados());
                _gestor.Dispose();
                dialogo.Dispose();
            }
        }
    }
}
