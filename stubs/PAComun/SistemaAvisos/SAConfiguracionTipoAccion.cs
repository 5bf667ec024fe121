// Stand-in for PAComun's SAConfiguracionTipoAccion (alarm-system domain): settings of an action type, kept as XML in its SBA_TipoAccion row.
using System.Collections.Generic;

namespace PAComun.SistemaAvisos
{
    public class SAConfiguracionTipoAccion : PGNucleo.PGObjetoSerializableXML
    {
        public enum TipoRequerimiento
        {
            Deshabilitado,
            No,
            Si
        }

        public bool Activa { get; set; } = true;

        public int? TCaducidadMinutos { get; set; }

        public TipoRequerimiento EdicionReferencia { get; set; } = TipoRequerimiento.No;

        public TipoRequerimiento EdicionMotivo { get; set; } = TipoRequerimiento.No;

        public TipoRequerimiento EdicionObservaciones { get; set; } = TipoRequerimiento.No;

        public List<SATipoActor> TiposActorReferenciaPermitidos { get; set; } = new List<SATipoActor>();
    }
}
