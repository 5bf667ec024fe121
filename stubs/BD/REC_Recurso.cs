// Stand-in for BD's REC_Recurso row: a device (room terminal, call button, badge) placed in a zone or carried by a person.
namespace BD
{
    public class REC_Recurso : EntidadBD
    {
        public int ID { get; set; }
        public string NombreRecurso { get; set; }
        public int IDTipoRecurso { get; set; }
        public int IDPersona { get; set; }
        public int? IDZona { get; set; }
    }
}
