/*
 * Tests PermisoRealizarAccion built for a worker ID: worker 2005 may take every listed action,
 * workers 2001 and 2004 get different subsets, and a null worker gets none. Permiso resets the
 * data with BDDataContext.ReiniciarDatos before each permission is built, so no test sees
 * another's changes.
 */
using BD;
using Modulo_Avisos.Clases.PermisoRealizarAccion;
using Xunit;
using Accion = BD.SBA_TipoAccion.EnumTipoSistema;

namespace Modulo_Avisos.Tests
{
    public class PermisoRealizarAccionTests
    {
        private static PermisoRealizarAccion Permiso(int? idTrabajador)
        {
            BDDataContext.ReiniciarDatos();
            // The permission reads from a new context created after the reset.
            return new PermisoRealizarAccion(new BDDataContext(), idTrabajador);
        }

        [Fact]
        public void ElSupervisorGlobalPuedeTodo()
        {
            var permiso = Permiso(2005);
            foreach (Accion accion in new[] { Accion.Resolver, Accion.Validar, Accion.Invalidar, Accion.Leido, Accion.Noleido })
                Assert.True(permiso.PuedeRealizarAccion(accion));
        }

        [Fact]
        public void UnTrabajadorPuedeLoQueSuTipoLeConcede()
        {
            var enfermera = Permiso(2001);
            Assert.True(enfermera.PuedeRealizarAccion(Accion.Resolver));
            Assert.True(enfermera.PuedeRealizarAccion(Accion.Validar));
            Assert.False(enfermera.PuedeRealizarAccion(Accion.Invalidar));
            Assert.True(enfermera.PuedeRealizarAccion(Accion.Leido));

            var mantenimiento = Permiso(2004);
            // Worker 2004 is refused Resolver but allowed Invalidar, the opposite of worker 2001
            // for those two actions.
            Assert.False(mantenimiento.PuedeRealizarAccion(Accion.Resolver));
            Assert.True(mantenimiento.PuedeRealizarAccion(Accion.Invalidar));
        }

        [Fact]
        public void ElAdministradorSinTrabajadorNoPuedeNada()
        {
            var administrador = Permiso(null);
            foreach (Accion accion in new[] { Accion.Resolver, Accion.Validar, Accion.Invalidar, Accion.Leido, Accion.Noleido })
                Assert.False(administrador.PuedeRealizarAccion(accion));
        }
    }
}
