// Stand-in for PAComun's SAAccion (alarm-system domain): an action of an aviso's firing, pending (to whom) or done (by whom, with what).
using System;
using System.Collections.Generic;
using PAComun.Clases.NewSistemaCodificaciones.MotivosCodificacion;

namespace PAComun.SistemaAvisos
{
    public class SAAccion
    {
        // IDs of the action types (SBA_TipoAccion) the code names.
        public enum SATipoAccion
        {
            Atender = (int)BD.SBA_TipoAccion.EnumTipoSistema.Resolver
        }

        public int IDAccionPendiente { get; set; }

        public int IDTipoAccion { get; set; }

        public SADisparoAviso DisparoAviso { get; set; }
    }

    public class SAAccion_Pendiente : SAAccion
    {
        public List<SAActorAviso> Destinos { get; set; } = new List<SAActorAviso>();

        public bool FechaFinEsperadaSuperada { get; set; }
    }

    public class SAAccion_Realizada : SAAccion
    {
        public DateTime Fecha { get; set; } = DateTime.Now;

        public SAActorAviso Realizador { get; set; }

        public SAActorAviso Referencia { get; set; }

        public SAMotivoCodificacion Motivo { get; set; }

        public string Observaciones { get; set; }
    }
}
