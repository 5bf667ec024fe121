/*
 * Builds the displayed info for a task firing, with the same title and date, zone and reference
 * sections as the other notice types. The description is filled from the extra text only when the
 * notice carries an expected end-time string.
 */
using BD;
using PAComun.SistemaAvisos;
using PGNucleo;

namespace Modulo_Avisos.Clases
{
    public class InformacionObjetoPintableDisparoTarea : InformacionObjetoPintableAviso
    {
        public InformacionObjetoPintableDisparoTarea(SAAviso aviso,ParCombo zona,BDDataContext dc)
            :base(aviso,zona,dc)
        {

        }

        protected override void CrearInformacionAviso(BDDataContext dc)
        {
            _Informacion = new PGTextoCompuesto();
            _Informacion.Titulo = _Aviso.Texto;

            if (!string.IsNullOrEmpty( _Aviso.Internal_CadenaHoraFinEsperada))
            {
                _Informacion.Descripcion = _Aviso.TextoExtra;
            }

            // Creation date with abbreviated month name, 24-hour time and seconds.
            _Informacion.AñadirApartado("FECHA", Properties.Resources.Informacion_Creacion, _Aviso.FechaCreacion.ToString("dd-MMM-yyyy HH:mm:ss"));
            _Informacion.AñadirApartado("ZONA", Properties.Resources.FGestionAlarmas_Zona, _Zona.Texto);
            _Informacion.AñadirApartado("REFERENCIA", Properties.Resources.FGestionAlarmas_RelativoA, NombreDeActor(_Aviso.Referencia));
        }
    }
}
