/*
 * Alarm-notice info that adds nothing, passing construction straight to
 * InformacionObjetoPintableAviso.
 */
using BD;
using PAComun.SistemaAvisos;
using PGNucleo;

namespace Modulo_Avisos.Clases
{
    public class InformacionObjetoPintableAvisoAlarma : InformacionObjetoPintableAviso
    {
        public InformacionObjetoPintableAvisoAlarma(SAAviso aviso, ParCombo zona, BDDataContext dc) : base(aviso, zona, dc)
        {
        }
    }
}
