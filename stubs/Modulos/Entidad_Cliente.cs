// Stand-in for the sibling module Modulo_GestionClientes' Entidad_Cliente: loads a resident from BD.
using System;
using System.Linq;
using BD;

namespace Modulo_GestionClientes
{
    public class Entidad_Cliente : IDisposable
    {
        private readonly BDDataContext _DC = new BDDataContext();

        public CLI_Cliente ClienteActual { get; set; }

        public void Cargar(int idCliente)
        {
            ClienteActual = _DC.CLI_Clientes.FirstOrDefault(c => c.IDPersona == idCliente);
        }

        public void Dispose()
        {
            _DC.Dispose();
        }
    }
}
