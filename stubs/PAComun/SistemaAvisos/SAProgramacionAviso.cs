// Stand-in for PAComun's SAProgramacionAviso (alarm-system domain): when an aviso fires; each firing moves UltimaFechaDisparo on to the next date.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PAComun.Clases.Areas.SistemaAvisos.Clases.SAProgramacionAviso
{
    [XmlInclude(typeof(SAProgramacionAviso_Inmediato)), XmlInclude(typeof(SAProgramacionAviso_FechasEspecificas)), XmlInclude(typeof(SAProgramacionAviso_Periodico))]
    public abstract class SAProgramacionAviso
    {
        public DateTime? UltimaFechaDisparo { get; set; }

        // The next firing after the last one, or null when no firing is left.
        public abstract DateTime? SiguienteFechaDisparo();

        public void Disparar()
        {
            UltimaFechaDisparo = SiguienteFechaDisparo() ?? UltimaFechaDisparo;
        }

        internal virtual SAProgramacionAviso Clonar()
        {
            return (SAProgramacionAviso)MemberwiseClone();
        }
    }

    // Fires once, as soon as it is created.
    public class SAProgramacionAviso_Inmediato : SAProgramacionAviso
    {
        public override DateTime? SiguienteFechaDisparo()
        {
            return UltimaFechaDisparo.HasValue ? (DateTime?)null : DateTime.Now;
        }
    }

    public class SAProgramacionAviso_FechasEspecificas : SAProgramacionAviso
    {
        public List<DateTime> FechasEspecificas { get; set; } = new List<DateTime>();

        public override DateTime? SiguienteFechaDisparo()
        {
            var pendientes = FechasEspecificas.Where(f => !UltimaFechaDisparo.HasValue || f > UltimaFechaDisparo.Value);
            return pendientes.Any() ? pendientes.Min() : (DateTime?)null;
        }

        internal override SAProgramacionAviso Clonar()
        {
            var copia = (SAProgramacionAviso_FechasEspecificas)base.Clonar();
            copia.FechasEspecificas = new List<DateTime>(FechasEspecificas);
            return copia;
        }
    }
}
