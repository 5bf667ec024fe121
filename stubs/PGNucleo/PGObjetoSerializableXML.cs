// Stand-in for PGNucleo's PGObjetoSerializableXML (host framework): creates a default object of a configuration class named by its class name.
using System;
using System.Linq;

namespace PGNucleo
{
    public class PGObjetoSerializableXML
    {
        public static object CrearInstancia(string nombreClase)
        {
            Type tipo = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a =>
                {
                    try { return a.GetTypes(); }
                    catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
                })
                .FirstOrDefault(t => t.Name == nombreClase && !t.IsAbstract);
            return tipo == null ? null : Activator.CreateInstance(tipo);
        }
    }
}
