// Stand-in for PAComun's SAConfiguracionTipoAviso (alarm-system domain): settings of an aviso type, kept as XML in its SBA_TipoAviso row.
namespace PAComun.SistemaAvisos
{
    public class SAConfiguracionTipoAviso : PGNucleo.PGObjetoSerializableXML
    {
        public int? IDGrupoSupervisor { get; set; }

        // Seconds between reminders of the avisos still pending.
        public int TiempoRecordatorioAvisosPendientes { get; set; } = 60;
    }
}
