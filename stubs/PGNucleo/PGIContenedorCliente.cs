// Stand-in for PGNucleo's PGIContenedorCliente (host framework): what the host's container gives the windows of a module.
using System;
using System.Collections.Generic;
using System.Drawing;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public interface PGIContenedorCliente
    {
        Clases.Areas.PGSesion.PGSesion Sesion { get; }
        dynamic Licencia { get; }
        void EnviarEventoAlServidor(PGEvento evento);
        Image CrearIconoCompuesto(Image imagen, PGTipoIcono tipo, Size tamaño);
        List<int> BuscarElementosModal(PGConfigBuscador configuracion);
        Type ClaseDeEntidad(string nombre);
        int? BuscarEntidadModal(Type claseEntidad);
    }

    public enum PGTipoIcono
    {
        IconoDerechaAbajo,
        IconoIzquierdaAbajo
    }
}
