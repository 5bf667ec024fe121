// Provisional (issue 7): lets the part that declares MiReferencia compile before the monitor joins the build.
// Delete this file when the monitor's own parts (Primitivas/Modulo_Avisos.FMonitorAsistencial.cs implements these) are built.
using System;
using System.Collections.Generic;
using PGNucleo;

namespace Modulo_Avisos
{
    public partial class FMonitorAsistencial
    {
        public bool PermitirMultiplesInstancias => false;
        public bool BotonNuevoActivo => false;
        public bool BotonBuscarActivo => false;
        public bool BotonGuardarActivo => false;
        public bool BotonEliminarActivo => false;
        public bool BotonActualizarActivo => false;
        public bool BotonImprimirActivo => false;
        public bool BotonDeshacerActivo => false;
        public void OnBotonNuevo() { }
        public void OnBotonBuscar() { }
        public void OnBotonGuardar() { }
        public void OnBotonEliminar() { }
        public void OnBotonActualizar() { }
        public void OnBotonImprimir() { }
        public void OnBotonDeshacer() { }
        public List<Type> ClasesEventoRecepcion => new List<Type>();
        public void ProcesarEvento(PGEvento evento) { }
    }
}
