// Stand-in for BD's CLI_Cliente row: a resident, with the room he lives in.
using System.Linq;

namespace BD
{
    public class CLI_Cliente : EntidadBD
    {
        public int IDPersona { get; set; }
        public int? IDHabitacion { get; set; }

        public PAC_Persona PAC_Persona
        {
            get => Uno<PAC_Persona>(nameof(PAC_Persona), p => p.ID == IDPersona);
            set => AsignarUno(nameof(PAC_Persona), value, v => IDPersona = v?.ID ?? 0);
        }

        public PLA_Zona HabitacionActual(BDDataContext dc)
        {
            return dc.PLA_Zonas.FirstOrDefault(z => z.ID == IDHabitacion);
        }
    }
}
