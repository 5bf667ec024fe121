// Stand-in for the SQL Server database behind BD: the shared in-memory rows of every table, loaded from the seed file Datos.xml.
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace BD
{
    internal static class AlmacenBD
    {
        internal static readonly object Bloqueo = new object();
        private static Dictionary<Type, List<EntidadBD>> _Filas;
        private static readonly Dictionary<Type, PropertyInfo[]> _Columnas = new Dictionary<Type, PropertyInfo[]>();

        internal static List<EntidadBD> Filas(Type tipo)
        {
            lock (Bloqueo)
            {
                if (_Filas == null)
                {
                    Cargar();
                }
                if (!_Filas.TryGetValue(tipo, out List<EntidadBD> filas))
                {
                    _Filas[tipo] = filas = new List<EntidadBD>();
                }
                return filas;
            }
        }

        internal static PropertyInfo[] Columnas(Type tipo)
        {
            lock (_Columnas)
            {
                if (!_Columnas.TryGetValue(tipo, out PropertyInfo[] columnas))
                {
                    _Columnas[tipo] = columnas = tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(p => p.CanRead && p.CanWrite && EsEscalar(p.PropertyType)).ToArray();
                }
                return columnas;
            }
        }

        internal static PropertyInfo Clave(Type tipo)
        {
            return tipo.GetProperty("ID") ?? tipo.GetProperty("IDPersona");
        }

        internal static bool Iguales(EntidadBD a, EntidadBD b)
        {
            return Columnas(a.GetType()).All(p => Equals(p.GetValue(a), p.GetValue(b)));
        }

        internal static void CopiarValores(EntidadBD origen, EntidadBD destino)
        {
            foreach (PropertyInfo p in Columnas(origen.GetType()))
            {
                p.SetValue(destino, p.GetValue(origen));
            }
        }

        private static bool EsEscalar(Type tipo)
        {
            return tipo.IsValueType || tipo == typeof(string) || tipo == typeof(Binary);
        }

        /// <summary>
        /// Each call rebuilds every table from the embedded seed and replaces the previous lists,
        /// so rows added since are dropped. Nothing is written back, so changes last only while the
        /// process runs, unlike SQL Server, which keeps committed rows.
        /// </summary>
        internal static void Cargar()
        {
            lock (Bloqueo)
            {
                _Filas = new Dictionary<Type, List<EntidadBD>>();
                Assembly ensamblado = typeof(AlmacenBD).Assembly;
                XDocument documento;
                using (var flujo = ensamblado.GetManifestResourceStream("BD.Datos.xml"))
                {
                    documento = XDocument.Load(flujo);
                }
                foreach (XElement elemento in documento.Root.Elements())
                {
                    Type tipo = ensamblado.GetType("BD." + elemento.Name.LocalName, true);
                    EntidadBD fila = (EntidadBD)Activator.CreateInstance(tipo);
                    foreach (XAttribute atributo in elemento.Attributes())
                    {
                        PropertyInfo p = tipo.GetProperty(atributo.Name.LocalName);
                        p.SetValue(fila, Convertir(atributo.Value, p.PropertyType));
                    }
                    foreach (XElement hijo in elemento.Elements())
                    {
                        XElement contenido = hijo.Elements().FirstOrDefault();
                        tipo.GetProperty(hijo.Name.LocalName).SetValue(fila, contenido?.ToString() ?? hijo.Value);
                    }
                    Filas(tipo).Add(fila);
                }
            }
        }

        internal static object Convertir(string texto, Type tipo)
        {
            Type basico = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (basico != tipo && texto == "")
            {
                return null;
            }
            if (basico == typeof(string))
            {
                return texto;
            }
            if (basico == typeof(Binary))
            {
                return new Binary(Convert.FromBase64String(texto));
            }
            if (basico.IsEnum)
            {
                return Enum.Parse(basico, texto);
            }
            if (basico == typeof(Guid))
            {
                return Guid.Parse(texto);
            }
            if (basico == typeof(DateTime))
            {
                return DateTime.Parse(texto, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            if (basico == typeof(TimeSpan))
            {
                return TimeSpan.Parse(texto, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(texto, basico, CultureInfo.InvariantCulture);
        }
    }
}
