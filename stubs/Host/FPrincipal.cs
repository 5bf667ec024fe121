// Stand-in for the host's main window (PGNucleo): lists the sections, modules, screens, report views and actions found in the
// module assembly, asks the licence stand-in before opening anything of a module that requires a licence, and is the container
// (PGIContenedorCliente) of the windows it opens: session, events to the server and back to the windows (a pending action only
// where it is addressed to the session), the live pending actions to a window that needs the server when it opens or the session
// changes, the one-minute timer.
using BD;
using PAComun.Clases.Areas.SistemaAvisos.Eventos;
using PAComun.ServicioAlarmas;
using PAComun.SistemaAvisos;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.Areas.PGSesion;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Host
{
    public class FPrincipal : Form, PGIContenedorCliente
    {
        private readonly TreeView _Arbol = new TreeView { Dock = DockStyle.Fill };
        private readonly Timer _Timer1m = new Timer { Interval = 60000 };
        private readonly Licencia _Licencia = new Licencia();

        public List<PGSeccion> Secciones { get; } = new List<PGSeccion>();
        public List<PGModulo> Modulos { get; } = new List<PGModulo>();
        public List<PGAccionApartado> Acciones { get; } = new List<PGAccionApartado>();
        public PGSesion Sesion { get; private set; }
        public dynamic Licencia { get { return _Licencia; } }

        /// <summary>Receives every event that a window sends to the alarm server.</summary>
        public Action<PGEvento> Servidor { get; set; }

        public ServidorAvisos ServidorAvisos { get; }

        public Dispositivos Dispositivos { get; }

        public FPrincipal(string usuario)
        {
            PGFContenedorCliente.IContenedorCliente = this;
            CreateHandle();
            ServidorAvisos = new ServidorAvisos(EntregarEvento);
            Servidor = ServidorAvisos.Recibir;
            Dispositivos = new Dispositivos(ServidorAvisos, EntregarEvento);
            Sesion = IniciarSesion(usuario);
            Text = "PGNucleo - " + usuario;
            Size = new Size(640, 480);
            Controls.Add(_Arbol);
            CargarModulos(Assembly.Load("Modulo_Avisos"));
            _Arbol.NodeMouseDoubleClick += (s, e) => Abrir(e.Node.Tag);
            _Timer1m.Tick += (s, e) =>
            {
                EntregarEvento(new PGEvento_Timer1m());
                ServidorAvisos.Recibir(new PGEvento_Timer1m());
            };
            _Timer1m.Start();
        }

        private static PGSesion IniciarSesion(string login)
        {
            using (var dc = new BDDataContext())
            {
                var usuario = dc.PGT_Usuarios.First(x => x.Login == login);
                var trabajador = dc.TRA_Trabajadors.FirstOrDefault(x => x.IDUsuario == usuario.ID);
                return new PGSesion(usuario.ID, trabajador);
            }
        }

        /// <summary>Another user signs in at this post: the session changes and the open windows are told, as the host does; those that need the server are then sent the live pending actions, as on opening.</summary>
        public void CambiarSesion(string usuario)
        {
            var anterior = Sesion;
            Sesion = IniciarSesion(usuario);
            Sesion.Apartados.AddRange(anterior.Apartados);
            foreach (var permiso in anterior.PermisoApartado)
                Sesion.PermisoApartado[permiso.Key] = permiso.Value;
            foreach (var ventana in Application.OpenForms.OfType<PGVentanaCliente>().ToList())
                ventana.OnSesionCambiada(anterior.IDUsuario, Sesion.IDUsuario);
            foreach (var ventana in Application.OpenForms.Cast<Form>().ToList())
                EnviarAccionesPendientes(ventana);
        }

        private readonly Dictionary<object, PGModulo> _ModuloDe = new Dictionary<object, PGModulo>();

        private void CargarModulos(Assembly ensamblado)
        {
            foreach (var tipo in ensamblado.GetTypes().Where(t => !t.IsAbstract).OrderBy(t => t.Name))
            {
                if (typeof(PGSeccion).IsAssignableFrom(tipo))
                    Secciones.Add((PGSeccion)Activator.CreateInstance(tipo));
                else if (typeof(PGModulo).IsAssignableFrom(tipo))
                    Modulos.Add((PGModulo)Activator.CreateInstance(tipo));
                else if (typeof(PGAccionApartado).IsAssignableFrom(tipo))
                    Acciones.Add((PGAccionApartado)Activator.CreateInstance(tipo));
            }

            foreach (var seccion in Secciones.OrderBy(x => x.Posicion))
            {
                var nodoSeccion = _Arbol.Nodes.Add(seccion.Nombre);
                foreach (var modulo in Modulos.Where(x => x.IDSeccion == seccion.ID).OrderBy(x => x.Posicion))
                {
                    var nodoModulo = nodoSeccion.Nodes.Add(modulo.Nombre);
                    foreach (var apartado in modulo.Apartados.OrderBy(x => x.Posicion))
                    {
                        Sesion.Apartados.Add(apartado);
                        Sesion.PermisoApartado[apartado] = new PGPermiso { Eliminar = true };
                        Añadir(nodoModulo.Nodes, apartado.ID + " " + apartado.Nombre, apartado, modulo);
                    }
                    foreach (var vista in modulo.VistasInforme)
                        Añadir(nodoModulo.Nodes, "Informe " + vista.ID + " " + vista.Nombre, vista, modulo);
                    var acciones = Acciones.Where(x => x.GetType().Assembly == modulo.GetType().Assembly);
                    foreach (var grupo in acciones.GroupBy(x => x.IDApartado).OrderBy(x => x.Key))
                    {
                        var nodoApartado = nodoModulo.Nodes.Add("Acciones en el apartado " + grupo.Key);
                        foreach (var accion in grupo.OrderBy(x => x.Posicion))
                            Añadir(nodoApartado.Nodes, accion.Nombre, accion, modulo);
                    }
                }
            }
            _Arbol.ExpandAll();
        }

        private void Añadir(TreeNodeCollection nodos, string texto, object elemento, PGModulo modulo)
        {
            nodos.Add(new TreeNode(texto) { Tag = elemento });
            _ModuloDe[elemento] = modulo;
        }

        public IEnumerable<TreeNode> Nodos(TreeNodeCollection nodos)
        {
            foreach (TreeNode nodo in nodos)
            {
                yield return nodo;
                foreach (var hijo in Nodos(nodo.Nodes))
                    yield return hijo;
            }
        }

        public TreeNodeCollection Arbol
        {
            get { return _Arbol.Nodes; }
        }

        /// <summary>Opens what a node of the tree holds, as a double click does: the licence check comes first.</summary>
        public void Abrir(object elemento)
        {
            if (elemento == null)
                return;
            var modulo = _ModuloDe[elemento];
            if (modulo.RequiereLicencia && !_Licencia.ComprobarLicenciaModulo(modulo.ID))
            {
                PGMessageBox.Error("El módulo " + modulo.Nombre + " no tiene licencia: no se puede abrir.", "Licencia");
                return;
            }
            if (elemento is PGApartado apartado)
                AbrirApartado(apartado);
            else if (elemento is PGVistaInforme vista)
                AbrirVistaInforme(vista);
            else if (elemento is PGAccionApartado accion)
                EjecutarAccion(accion, null);
        }

        /// <summary>Opens a screen, as the host does once the licence check has passed.</summary>
        public Form AbrirApartado(PGApartado apartado)
        {
            var ventana = (Form)Activator.CreateInstance(apartado.ClaseFormulario);
            ventana.Show();
            EnviarAccionesPendientes(ventana);
            return ventana;
        }

        // A window that needs the server is sent the live pending actions, each delivered as a new one is.
        private void EnviarAccionesPendientes(Form ventana)
        {
            if (ventana is PGIReceptorEventos receptor && receptor.RequiereConexionConServidor)
                ServidorAvisos.EnviarAccionesPendientes(evento => BeginInvoke(new Action(() => Entregar(receptor, evento))));
        }

        /// <summary>Opens a report view in the viewer, as the host does once the licence check has passed.</summary>
        public PGVisorInformes AbrirVistaInforme(PGVistaInforme vista, bool modal = true)
        {
            var visor = new PGVisorInformes();
            visor.Titulo = vista.Nombre;
            visor.Descripcion = vista.Descripcion;
            visor.CargarInforme(vista.ConfigBuscador);
            visor.EjecutarBusqueda();
            if (modal)
                visor.ShowDialog();
            return visor;
        }

        /// <summary>Runs an action on an entity, as the host does once the licence check has passed.</summary>
        public void EjecutarAccion(PGAccionApartado accion, int? idEntidad, PGVentanaCliente ventana = null)
        {
            accion.EjecutarAccion(idEntidad, ventana);
        }

        public void EnviarEventoAlServidor(PGEvento evento)
        {
            Servidor?.Invoke(evento);
        }

        /// <summary>Delivers a server event to the open windows that receive its type, later on the UI thread, as the network would.</summary>
        public void EntregarEvento(PGEvento evento)
        {
            BeginInvoke(new Action(() =>
            {
                foreach (var receptor in Application.OpenForms.OfType<PGIReceptorEventos>().ToList())
                    Entregar(receptor, evento);
            }));
        }

        // A pending action reaches this post only where the monitor's own rule (OnSesionCambiada) admits it for the session:
        // its destinations hold the session's realizer (the system for an administrator), all workers or a group.
        private void Entregar(PGIReceptorEventos receptor, PGEvento evento)
        {
            var realizador = SAActorAviso.De(Sesion.IDTrabajador == null ? SATipoActor.Sistema : SATipoActor.Trabajador, Sesion.IDTrabajador ?? 0);
            if (receptor.ClasesEventoRecepcion.Any(t => t.IsInstanceOfType(evento)) && (!(evento is SAEvento_NuevaAccionPendiente pendiente) || pendiente.AccionPendiente.Destinos
                .Any(d => d.Equals(realizador) || d.Equals(new SAActorAviso_TodosTrabajadores()) || d is SAActorAviso_GrupoTrabajador)))
                receptor.ProcesarEvento(evento);
        }

        public Image CrearIconoCompuesto(Image imagen, PGTipoIcono tipo, Size tamaño)
        {
            return new Bitmap(imagen, tamaño);
        }

        public List<int> BuscarElementosModal(PGConfigBuscador configuracion)
        {
            return PGBuscador.BuscarDataRowsModal(configuracion)?.Select(x => Convert.ToInt32(x[0])).ToList();
        }

        public Type ClaseDeEntidad(string nombre)
        {
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).First(t => t.Name == nombre);
        }

        // Only residents (Entidad_Cliente) are searched for: a search over their names; the ID of the row chosen.
        public int? BuscarEntidadModal(Type claseEntidad)
        {
            using (var dc = new BDDataContext())
            {
                var config = new PGConfigBuscadorDataTable(BDDataContext.LINQToDataTable("Clientes", dc.CLI_Clientes.ToList().Select(c => new { ID = c.IDPersona, Nombre = c.PAC_Persona.NombreCompleto })))
                {
                    Titulo = claseEntidad.Name, CampoID = "ID", CampoOrden = "Nombre", BuscarAlIniciar = true
                };
                config.CamposResultado.Add(new PGCampoResultado("Nombre", "Nombre"));
                config.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", "Nombre"));
                return (int?)PGBuscador.BuscarDataRowModal(config)?["ID"];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Timer1m.Dispose();
            base.Dispose(disposing);
        }
    }
}
