// Stand-in for PAComun's alarm-system events (SAEvento_*): what clients ask the alarm server and what it answers, each carrying the aviso and action concerned.
using System.Collections.Generic;
using PGNucleo;

namespace PAComun.SistemaAvisos
{
    public class SAEvento_CrearNuevoAviso : PGEvento
    {
        public SAAviso Aviso { get; set; }

        // A copy with its own aviso, so that changing one sent event does not change another.
        public object Clone()
        {
            return new SAEvento_CrearNuevoAviso { Aviso = Aviso?.Clonar() };
        }
    }

    public class SAEvento_EditarAviso : PGEvento
    {
        public SAAviso Aviso { get; set; }

        public object Clone()
        {
            return new SAEvento_EditarAviso { Aviso = Aviso?.Clonar() };
        }
    }

    public class SAEvento_EliminarAviso : PGEvento
    {
        public int IDAviso { get; set; }
    }

    public class SAEvento_FinalizarAviso : PGEvento
    {
        public int IDAviso { get; set; }
    }

    public class SAEvento_RealizarAccion : PGEvento
    {
        public SAAccion_Realizada AccionRealizada { get; set; }
    }

    public class SAEvento_NuevoAvisoCreado : PGEvento
    {
        public SAAviso Aviso { get; set; }
    }

    public class SAEvento_NuevaAccionPendiente : PGEvento
    {
        public SAAviso Aviso { get; set; }

        public SAAccion_Pendiente AccionPendiente { get; set; }

        public List<SAAccion_Realizada> AccionesRealizadas { get; set; } = new List<SAAccion_Realizada>();
    }

    public class SAEvento_AccionRealizada : PGEvento
    {
        public SAAviso Aviso { get; set; }

        public SAAccion_Realizada AccionRealizada { get; set; }
    }

    public class SAEvento_FechaFinEsperadaSuperada : PGEvento
    {
        public SAAccion_Pendiente AccionPendiente { get; set; }
    }

    public class SAEvento_AvisoEliminado : PGEvento
    {
        public SAAviso Aviso { get; set; }
    }

    public class SAEvento_AvisoFinalizado : PGEvento
    {
        public SAAviso Aviso { get; set; }
    }
}

namespace PAComun.Clases.Areas.SistemaAvisos.Eventos
{
    public class SAEvento_DisparoAvisoFinalizado : PGEvento
    {
        public PAComun.SistemaAvisos.SAAviso Aviso { get; set; }

        public PAComun.SistemaAvisos.SADisparoAviso DisparoAviso { get; set; }
    }
}
