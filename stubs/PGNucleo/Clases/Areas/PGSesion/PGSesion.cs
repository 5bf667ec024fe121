// Stand-in for PGNucleo's PGSesion (host framework): the signed-in user, its worker (none for the administrator), the worker's
// groups as profiles, and the screens the host grants with their permissions.
using System.Collections.Generic;
using System.Linq;
using BD;

namespace PGNucleo.Clases.Areas.PGSesion
{
    public class PGSesion
    {
        public PGSesion(int idUsuario, TRA_Trabajador trabajador)
        {
            IDUsuario = idUsuario;
            if (trabajador != null)
            {
                IDTrabajador = trabajador.IDPersona;
                IDTipoTrabajador = trabajador.GetTipoTrabajador()?.ID;
                EsSupervisorGlobal = trabajador.EsSupervisorGlobal;
                EsSupervisorLocal = trabajador.EsSupervisorLocal;
                using (BDDataContext dc = new BDDataContext())
                {
                    Perfiles.AddRange(dc.TRA_Trabajador_GrupoTrabajadors.Where(m => m.IDTrabajador == trabajador.IDPersona).ToList()
                        .Select(m => new PGPerfil { ID = m.IDGrupoTrabajador }));
                }
            }
        }

        public int IDUsuario { get; }
        public int? IDTrabajador { get; }
        public int? IDTipoTrabajador { get; }
        public bool EsSupervisorLocal { get; }
        public bool EsSupervisorGlobal { get; }

        public bool EsUsuarioAdministrador
        {
            get { return IDTrabajador == null; }
        }

        public List<PGPerfil> Perfiles { get; } = new List<PGPerfil>();
        public List<PGApartado> Apartados { get; } = new List<PGApartado>();
        public Dictionary<PGApartado, PGPermiso> PermisoApartado { get; } = new Dictionary<PGApartado, PGPermiso>();
    }

    public class PGPerfil
    {
        public int ID { get; set; }
    }

    public class PGPermiso
    {
        public bool Eliminar { get; set; }
    }
}
