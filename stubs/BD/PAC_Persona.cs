// Stand-in for BD's PAC_Persona row: a person (resident or worker).
namespace BD
{
    public class PAC_Persona : EntidadBD
    {
        public int ID { get; set; }
        public string NombreCompleto { get; set; }
        public bool Activo { get; set; }
        public int? IDImagen { get; set; }

        public PAC_Imagen PAC_Imagen
        {
            get => Uno<PAC_Imagen>(nameof(PAC_Imagen), i => i.ID == IDImagen);
            set => AsignarUno(nameof(PAC_Imagen), value, v => IDImagen = v?.ID);
        }
    }
}
