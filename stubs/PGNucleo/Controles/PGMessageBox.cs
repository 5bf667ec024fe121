// Stand-in for PGNucleo's PGMessageBox (host framework): message and question boxes; a replaceable answerer keeps tests from blocking.
using System;
using System.Windows.Forms;

namespace PGNucleo
{
    public static class PGMessageBox
    {
        // When set, called with (texto, titulo) instead of showing the box; its answer is the one to questions.
        public static Func<string, string, bool> Respuesta;

        public static bool Preguntar(string texto) => Preguntar(texto, "Pregunta");

        public static bool Preguntar(string texto, string titulo) => Mostrar(texto, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        public static bool PreguntarConAviso(string texto, string titulo) => Mostrar(texto, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

        public static void Avisar(string texto) => Mostrar(texto, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

        public static void Error(string texto) => Error(texto, "Error");

        public static void Error(string texto, string titulo) => Mostrar(texto, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);

        public static void ErrorFormulario(string texto, string titulo) => Mostrar(texto, titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        private static bool Mostrar(string texto, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            if (Respuesta != null)
                return Respuesta(texto, titulo);
            DialogResult resultado = MessageBox.Show(texto, titulo, botones, icono);
            return resultado == DialogResult.Yes || resultado == DialogResult.OK;
        }
    }
}
