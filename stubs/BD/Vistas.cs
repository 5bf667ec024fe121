// Stand-in for BD's views and function results (VSBA_Actor, VSBA_Aviso, VPLA_ClienteZona, PLA_Leer*Result): plain rows computed by BDDataContext.
using System;

namespace BD
{
    public class VSBA_Actor
    {
        public int IDActor { get; set; }
        public int IDTipoActor { get; set; }
        public string Nombre { get; set; }
        public string NombreCompuesto { get; set; }
        public string Tipo { get; set; }
    }

    public class VSBA_Aviso
    {
        public int IDAviso { get; set; }
        public DateTime FechaCreacion { get; set; }
    }

    public class VPLA_ClienteZona
    {
        public int IDCliente { get; set; }
        public int IDZona { get; set; }
    }

    public class PLA_LeerZonasHijasResult
    {
        public int? IDZona { get; set; }
    }

    public class PLA_LeerClientesEnZonaResult
    {
        public int IDCliente { get; set; }
    }
}
