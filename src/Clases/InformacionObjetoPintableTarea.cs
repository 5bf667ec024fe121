/*
 * Builds the displayed info for a task: title, optional description from the extra text, creation
 * date, zone and referenced actor. It adds a fourth section with the schedule's next firing time.
 */
using BD;
using PAComun.SistemaAvisos;
using PGNucleo;

namespace Modulo_Avisos.Clases
{
    public class InformacionObjetoPintableTarea : InformacionObjetoPintableAviso
    {
        public InformacionObjetoPintableTarea(SAAviso aviso, ParCombo zona, BDDataContext dc)
            : base(aviso, zona, dc)
        {

        }

        protected override void CrearInformacionAviso(BDDataContext dc)
        {
            _Informacion = new PGTextoCompuesto();
            _Informacion.Titulo = _Aviso.Texto;
            if (!string.IsNullOrEmpty(_Aviso.TextoExtra))
            {
                _Informacion.Descripcion = _Aviso.TextoExtra;
            }

            _Informacion.AñadirApartado("FECHA", Properties.Resources.Informacion_Creacion, _Aviso.FechaCreacion.ToString("dd-MMM-yyyy HH:mm:ss"));
            _Informacion.AñadirApartado("ZONA", Properties.Resources.FGestionAlarmas_Zona, _Zona.Texto);
            _Informacion.AñadirApartado("REFERENCIA", Properties.Resources.FGestionAlarmas_RelativoA, NombreDeActor(_Aviso.Referencia));
            // When SiguienteFechaDisparo returns null, ?. yields null and ?? puts the "no more
            // firings" text in its place. This date omits seconds, unlike the creation date.
            _Informacion.AñadirApartado("DISPARO", Properties.Resources.FGestionAlarmas_SiguienteDisparo, _Aviso.Programacion.SiguienteFechaDisparo()?.ToString("dd/MM/yyyy HH:mm") ?? Properties.Resources.Informacion_NoMasDisparos);
        }
    }
}
