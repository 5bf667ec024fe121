// Stand-in for PAComun's Properties.Resources (common library): blank placeholder images made in code, and its strings.
using System.Drawing;

namespace PAComun.Properties
{
    public static class Resources
    {
        private static Bitmap Imagen() => new Bitmap(32, 32);

        public static Bitmap AddTask => Imagen();
        public static Bitmap Alarma => Imagen();
        public static Bitmap Altavoz => Imagen();
        public static Bitmap Altavoz_Apagado => Imagen();
        public static Bitmap Apartado_Cliente => Imagen();
        public static Bitmap Apartado_ConfiguracionAvisos => Imagen();
        public static Bitmap Apartado_GestionAlarmas => Imagen();
        public static Bitmap Apartado_GrupoTrabajadores => Imagen();
        public static Bitmap Apartado_IncidenciasSistema => Imagen();
        public static Bitmap Apartado_Lavanderias => Imagen();
        public static Bitmap Apartado_Trabajador => Imagen();
        public static Bitmap Enfermera => Imagen();
        public static Bitmap FondoAlarma => Imagen();
        public static Bitmap Limpieza => Imagen();
        public static Bitmap Mantenimiento => Imagen();
        public static Bitmap Medico => Imagen();
        public static Bitmap Mensaje => Imagen();
        public static Bitmap Modulo_GestionAvisos => Imagen();
        public static Bitmap Presencia_Fichaje => Imagen();
        public static Bitmap Reloj => Imagen();
        public static Bitmap Seccion_ActividadesAlarmas => Imagen();
        public static Bitmap Servicio_BaseActividades => Imagen();
        public static Bitmap TareaPendiente => Imagen();
        public static Bitmap TareaRealizada => Imagen();
        public static Bitmap Zona => Imagen();

        public static string Buscadores_GrupoTrabajadores => "Grupo de trabajadores";
        public static string Clases_Trabajador => "Trabajador";
        public static string Cliente => "Cliente";
    }
}
