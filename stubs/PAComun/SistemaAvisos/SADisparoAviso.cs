// Stand-in for PAComun's SADisparoAviso (alarm-system domain): one firing of an aviso.
using System;

namespace PAComun.SistemaAvisos
{
    public class SADisparoAviso
    {
        public int IDDisparoAviso { get; set; }

        public int IDAviso { get; set; }

        public DateTime Fecha { get; set; }
    }
}
