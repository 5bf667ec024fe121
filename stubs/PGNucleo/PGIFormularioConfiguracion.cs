// Stand-in for PGNucleo's PGIFormularioConfiguracion (host framework): the protocol the host drives on a configuration window.
namespace PGNucleo
{
    public interface PGIFormularioConfiguracion
    {
        void Cargar();
        void CargarTrasDescartarCambiosOActualizar();
        bool HayDatosModificados();
        void EscribirDatosEnControles();
        bool ValidarControles();
        void LeerDatosDeControles();
        void Guardar();
        void Validar();
    }
}
