// Stand-in for PAComun's telephony services (alarm-system domain): the telephony and voice service configuration (kept in
// PGT_Servicio) and the presence notice of the alarm service.
namespace PAComun.ServicioTelefonia
{
    public class ConfiguracionServicioTelefonia
    {
        public int DigitosAccion { get; set; }
        public bool MensajeAlarma { get; set; }
    }
}

namespace PAComun.ServicioAlarmas
{
    public class NotificarPresencia : PGNucleo.PGEvento
    {
        public int IDTerminal { get; set; }
    }
}
