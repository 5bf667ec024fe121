// Stand-in for BD's REC_TipoRecurso row: a kind of device, with its image.
namespace BD
{
    public class REC_TipoRecurso : EntidadBD
    {
        public const int Terminal = 1;

        public int ID { get; set; }
        public string Nombre { get; set; }
        public int? IDImagen { get; set; }

        public PAC_Imagen PAC_Imagen
        {
            get => Uno<PAC_Imagen>(nameof(PAC_Imagen), i => i.ID == IDImagen);
            set => AsignarUno(nameof(PAC_Imagen), value, v => IDImagen = v?.ID);
        }
    }
}
