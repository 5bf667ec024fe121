using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Modulo_Avisos.Tests
{
    public class HostTests
    {
        [Fact]
        public void ElHostIniciaSesionYMuestraLaSeccionDelModulo()
        {
            using (var entorno = new Entorno())
            {
                var principal = entorno.Principal;
                Assert.Equal(2001, principal.Sesion.IDTrabajador);
                Assert.False(principal.Sesion.EsUsuarioAdministrador);
                Assert.False(string.IsNullOrEmpty(Properties.Resources.Seccion_PuestoControl_Nombre));
                var seccion = principal.Arbol.Cast<TreeNode>().Single();
                Assert.Equal(Properties.Resources.Seccion_PuestoControl_Nombre, seccion.Text);
            }
        }
    }
}
