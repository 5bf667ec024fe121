// Stand-in for BD's TRA_Trabajador row: a worker, his user and his groups (which give his worker type and supervision).
using System.Collections.Generic;
using System.Linq;

namespace BD
{
    public class TRA_Trabajador : EntidadBD
    {
        public int IDPersona { get; set; }
        public int IDUsuario { get; set; }

        public PAC_Persona PAC_Persona
        {
            get => Uno<PAC_Persona>(nameof(PAC_Persona), p => p.ID == IDPersona);
            set => AsignarUno(nameof(PAC_Persona), value, v => IDPersona = v?.ID ?? 0);
        }

        public string NombreCompleto => PAC_Persona?.NombreCompleto;

        public bool EsSupervisorGlobal => Grupos().Any(g => g.EsSupervisorGlobal == true);

        public bool EsSupervisorLocal => Grupos().Any(g => g.EsSupervisorLocal == true);

        public SBA_TipoTrabajador GetTipoTrabajador()
        {
            return Grupos().Select(g => g.SBA_TipoTrabajador).FirstOrDefault(t => t != null);
        }

        private IEnumerable<TRA_GrupoTrabajador> Grupos()
        {
            if (Contexto == null)
            {
                return Enumerable.Empty<TRA_GrupoTrabajador>();
            }
            List<int> ids = Contexto.TRA_Trabajador_GrupoTrabajadors.Where(m => m.IDTrabajador == IDPersona).Select(m => m.IDGrupoTrabajador).ToList();
            return Contexto.TRA_GrupoTrabajadors.Where(g => ids.Contains(g.ID)).ToList();
        }
    }
}
