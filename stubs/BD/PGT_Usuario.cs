// Stand-in for BD's PGT_Usuario row: a user who signs in to the application (the administrator, -1, has no worker).
namespace BD
{
    public class PGT_Usuario : EntidadBD
    {
        public int ID { get; set; }
        public string Login { get; set; }
    }
}
