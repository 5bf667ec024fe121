using BD;
using Modulo_Avisos.Properties;
using PAComun.SistemaAvisos;
using PGNucleo;
using System;
using System.Drawing;
using System.Linq;

namespace Modulo_Avisos.Clases
{
    /// <summary>
    /// Representa los objetos pintables de los aviso de alarmas enviados por el terminal.
    /// </summary>
    public class ObjetoPintableAvisoAlarma : ObjetoPintableAviso
    { 
        private Image _ImagenSecundaria;

        /// <summary>
        /// Segundos que se esperan entre cada mensajes consecutivos que se producen en el recordatorio de alarmas pendientes.
        /// </summary>
        public static int SegundosEntreRecordatorioAlarmasPendientes
        {
            // The indexer requires CargarConfig to have run first. The 60 seconds only applies
            // when the stored configuration is null.
            get { return ObjetoPintableAviso.ConfiguracionesTipoAviso[(int)SBA_TipoAviso.EnumTipoSistema.Alarma]?.TiempoRecordatorioAvisosPendientes ?? 60; } // valor por si acaso
        }

        /// <inheritdoc/>
        protected override int TipoAviso { get { return (int)SBA_TipoAviso.EnumTipoSistema.Alarma; } }

        protected override SAConfiguracionTipoAviso Configuracion { get { return ObjetoPintableAviso.ConfiguracionesTipoAviso[TipoAviso] ?? null; } }

        /// <summary>
        /// Imagen por defecto que representa el tipo de aviso representado en este objeto pintable.
        /// </summary>
        protected override Image ImagenPorDefecto
        {
            get { return PAComun.Properties.Resources.Alarma; }
        }

        /// <summary>
        /// Indica si el botón de acción está habilitado.
        /// </summary>
        public override bool BotonAccionHabilitado
        {
            // Both checks must pass. Attending is blocked when the alarm is set to be attended
            // only from the terminal, even if the user has the permission.
            get {
                // Si no es de las acciones ademitidas por el usuario no se habilita
                if (!_Permiso.PuedeRealizarAccion((SBA_TipoAccion.EnumTipoSistema)AccionPendiente.IDTipoAccion))
                    return false;

                // En caso que este activado atender solo por terminal
                if (AccionPendiente.IDTipoAccion == (int)SAAccion.SATipoAccion.Atender &&
                    Aviso.AtenderAlarmaSoloDesdeTerminal)
                    return false;
                // Si no pasa los dos filtros está habilitada
                return true; 
            }
        }

        public override Image ImagenTipoAviso { get { return PAComun.Properties.Resources.Alarma; } }
        public override TipoObjetoPintable Tipo { get { return TipoObjetoPintable.Alarma; } }
        /// <summary>
        /// Alarms always report an empty UUID.
        /// </summary>
        public override Guid UUID { get { return Guid.Empty; } }
        protected override Image ImagenSecundaria { get { return _ImagenSecundaria; } }

        /// <summary>
        /// Constructora del objeto.
        /// </summary>
        /// <param name="aviso">Representación del aviso que genera este objeto.</param>
        /// <param name="zona">Zona del aviso.</param>
        /// <param name="dc">Contexto de datos abierto.</param>
        /// 
        /// <inheritdoc/>
        public ObjetoPintableAvisoAlarma(SAAviso aviso, ParCombo zona, BDDataContext dc) : base(aviso, zona, dc)
        {
            // Replaces the information left unset by the base constructor with the alarm-specific
            // version, before the secondary image is resolved.
            _Informacion = new InformacionObjetoPintableAvisoAlarma(aviso, zona, dc);
            ActualizarImagenSecundaria(dc);
        }

        private void ActualizarImagenSecundaria(BDDataContext dc)
        {
            // An explicit resource type takes precedence. A type without a loaded image leaves the
            // secondary image null.
            if (Aviso.IdTipoRecursoOrigen != null)
            {
                try
                {
                    if (ImagenesTipoRecurso.ContainsKey(Aviso.IdTipoRecursoOrigen.Value))
                    {
                        _ImagenSecundaria = ImagenesTipoRecurso[Aviso.IdTipoRecursoOrigen.Value];
                    }
                }
                catch { }
            }
            // Si no especificaron tipo recurso buscar en recursos
            else if (Aviso.Origen != null && Aviso.Origen is SAActorAviso_Recurso)
            {
                try
                {
                    _ImagenSecundaria = ImagenesTipoRecurso[dc.REC_Recursos.FirstOrDefault(r => r.ID == Aviso.Origen.ID).IDTipoRecurso];
                }
                catch { }
            }
        }
    }
}
