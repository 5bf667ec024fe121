// Stand-in for the sibling module Modulo_GestionTrabajadores' Entidad_Trabajador: loads a worker from BD.
using System;
using System.Linq;
using BD;

namespace Modulo_GestionTrabajadores
{
    public class Entidad_Trabajador : IDisposable
    {
        private readonly BDDataContext _DC = new BDDataContext();

        public TRA_Trabajador TrabajadorActual { get; set; }

        public void Cargar(int? idTrabajador)
        {
            TrabajadorActual = _DC.TRA_Trabajadors.FirstOrDefault(t => t.IDPersona == idTrabajador);
        }

        public void Dispose()
        {
            _DC.Dispose();
        }
    }
}
