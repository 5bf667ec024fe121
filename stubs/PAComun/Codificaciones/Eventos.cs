// Stand-in for PAComun's codification events (alarm-system domain): codifications made at a terminal or on the monitor, and
// the notice that workers or their groups changed.
using PAComun.Clases.NewSistemaCodificaciones.CodificacionActividad;
using PGNucleo;
using System.Collections.Generic;

namespace PAComun.Clases.NewSistemaCodificaciones.Eventos
{
    public class NewEventoCodificacionTerminal : PGEvento
    {
        public List<SACodificacion> Codificaciones { get; set; } = new List<SACodificacion>();
    }
}

namespace PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos
{
    public class PAEvento_TrabajadoresModificados : PGEvento
    {
    }
}
