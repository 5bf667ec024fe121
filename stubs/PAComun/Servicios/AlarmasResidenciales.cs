// Stand-in for PAComun's residential alarm service (alarm-system domain): its configuration (kept in PGT_Servicio) and its
// presence and error events.
using PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Enum;
using PAComun.Clases.NewSistemaCodificaciones.Presencia;
using PGNucleo;
using System.Collections.Generic;

namespace PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Enum
{
    public enum TPresenciaParaAtenderTareas
    {
        NoNecesaria,
        Necesaria
    }
}

namespace PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.ConfiguracionServicio
{
    public class ConfiguracionServicioAlarmasResidenciales
    {
        public TPresenciaParaAtenderTareas PresenciaParaAtenderTareas { get; set; }
        public int TiempoMaximoDesdePresenciaParaAtenderTareas { get; set; }
    }
}

namespace PAComun.Clases.Areas.Servicios.Servicio_AlarmasResidenciales.Eventos
{
    public class PAEvento_ErrorAtendiendoAviso : PGEvento
    {
        public int IDDisparoAviso { get; set; }
        public string MensajeError { get; set; }
    }

    public class PAEvento_SolicitarEstadoPresencias : PGEvento
    {
    }

    public class PAEvento_NotificarEstadoPresencias : PGEvento
    {
        public enum TipoAccion
        {
            CargaInicial,
            Nuevo,
            Modificar,
            Finalizar
        }

        public TipoAccion Accion { get; set; }
        public List<SAPresencia> ListaPresencias { get; set; } = new List<SAPresencia>();
        public SAPresencia PresenciaModificada { get; set; }
    }
}
