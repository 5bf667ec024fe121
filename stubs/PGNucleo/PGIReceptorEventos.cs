// Stand-in for PGNucleo's PGIReceptorEventos (host framework): a window that receives the server events of the types it names.
using System;
using System.Collections.Generic;

namespace PGNucleo
{
    public interface PGIReceptorEventos
    {
        List<Type> ClasesEventoRecepcion { get; }
        void ProcesarEvento(PGEvento evento);
    }
}
