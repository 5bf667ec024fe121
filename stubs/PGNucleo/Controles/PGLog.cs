// Stand-in for PGNucleo's PGLog (host framework): the application log, written to Trace.
using System;
using System.Diagnostics;

namespace PGNucleo
{
    public static class PGLog
    {
        public static void LogError(string texto) => Escribir("ERROR", texto);

        public static void LogError(string texto, Exception excepcion) => Escribir("ERROR", texto + Environment.NewLine + excepcion);

        public static void LogInfoDebug(string texto) => Escribir("DEBUG", texto);

        private static void Escribir(string nivel, string texto) => Trace.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{nivel}] {texto}");
    }
}
