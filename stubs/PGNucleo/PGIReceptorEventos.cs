// Stand-in for PGNucleo's PGIReceptorEventos (host framework): a window that receives the server events of the types it names; one that
// requires the server is sent what is pending when it opens or the session changes.
using System;
using System.Collections.Generic;

namespace PGNucleo
{
    public interface PGIReceptorEventos
    {
        List<Type> ClasesEventoRecepcion { get; }
        void ProcesarEvento(PGEvento evento);
        bool RequiereConexionConServidor { get; }
    }
}
