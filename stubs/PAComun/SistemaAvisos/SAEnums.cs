// Stand-in for PAComun's alarm-system enums: how an aviso is assigned, and the aviso and action types (SBA_TipoAviso, SBA_TipoAccion IDs) the code names.
namespace PAComun.SistemaAvisos
{
    public enum SATipoAsignacionAviso
    {
        Manual,
        Terminal,
        Grupo,
        Cliente,
        SelectUnoMuchosTrabajadores
    }

    public enum SATipoAviso
    {
        Manual = (int)BD.SBA_TipoAviso.EnumTipoSistema.Tarea
    }

    public enum TipoTipoAviso
    {
        Tarea = (int)BD.SBA_TipoAviso.EnumTipoSistema.Tarea,
        Alarma = (int)BD.SBA_TipoAviso.EnumTipoSistema.Alarma
    }

    public enum TipoTipoAccion
    {
        // The first action of an alarm (attending it).
        AlarmaAccionFinalizadoCorrecto = (int)BD.SBA_TipoAccion.EnumTipoSistema.Resolver
    }
}

namespace PAComun.SistemaAvisos.PintableCentral
{
    // Worker types shown on the plan: the SBA_TipoTrabajador IDs.
    public enum TipoResponsable
    {
        Medico = (int)BD.SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Medico,
        Enfermera = (int)BD.SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Enfermera,
        Limpieza = (int)BD.SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Limpieza,
        Mantenimiento = (int)BD.SBA_TipoTrabajador.EnumTipoTrabajadorUsoEnAvisos.Mantenimiento
    }
}
