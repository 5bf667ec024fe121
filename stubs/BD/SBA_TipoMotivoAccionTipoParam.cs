// Stand-in for BD's SBA_TipoMotivoAccionTipoParam: the kinds of a motive parameter.
namespace BD
{
    public class SBA_TipoMotivoAccionTipoParam
    {
        public enum EnumTipoSistema
        {
            Desconocido = 0,
            Texto = 1,
            Numerico = 2,
            Lógico = 3,
            Elección = 4
        }
    }
}
