// Stand-in for BD's TRA_GrupoTrabajador row: a group of workers, with its worker type and supervision level.
namespace BD
{
    public class TRA_GrupoTrabajador : EntidadBD
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public int? IDTipoTrabajador { get; set; }
        public bool? EsSupervisorGlobal { get; set; }
        public bool? EsSupervisorLocal { get; set; }

        public SBA_TipoTrabajador SBA_TipoTrabajador
        {
            get => Uno<SBA_TipoTrabajador>(nameof(SBA_TipoTrabajador), t => t.ID == IDTipoTrabajador);
            set => AsignarUno(nameof(SBA_TipoTrabajador), value, v => IDTipoTrabajador = v?.ID);
        }

        public void AsignarTipoTrabajador(BDDataContext dc, SBA_TipoTrabajador tipo)
        {
            SBA_TipoTrabajador = tipo;
        }
    }
}
