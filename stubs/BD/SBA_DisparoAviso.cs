// Stand-in for BD's SBA_DisparoAviso row: one firing of an aviso (alive until its last action is done).
using System;

namespace BD
{
    public class SBA_DisparoAviso : EntidadBD
    {
        public int ID { get; set; }
        public int? IDAviso { get; set; }
        public DateTime Fecha { get; set; }
        public bool Vivo { get; set; }

        public SBA_Aviso SBA_Aviso
        {
            get => Uno<SBA_Aviso>(nameof(SBA_Aviso), a => a.ID == IDAviso);
            set => AsignarUno(nameof(SBA_Aviso), value, v => IDAviso = v?.ID);
        }
    }
}
