// Stand-in for the XML columns of BD: writes and reads the PAComun objects kept in a row (configurations, programmes, destinations).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace BD
{
    internal static class SerializadorXml
    {
        internal static string Escribir(object valor, Type declarado)
        {
            return valor == null ? null : Elemento("Valor", valor, declarado, 0).ToString();
        }

        internal static object Leer(string xml, Type declarado)
        {
            return string.IsNullOrEmpty(xml) ? null : Valor(XElement.Parse(xml), declarado);
        }

        private static XElement Elemento(string nombre, object valor, Type declarado, int nivel)
        {
            XElement e = new XElement(nombre);
            if (valor == null)
            {
                e.SetAttributeValue("nulo", "1");
                return e;
            }
            Type tipo = valor.GetType();
            if (EsEscalar(tipo))
            {
                e.Value = Texto(valor);
                return e;
            }
            if (nivel > 20)
            {
                return e;
            }
            if (valor is IDictionary diccionario)
            {
                Type[] args = Argumentos(tipo, typeof(IDictionary<,>));
                foreach (DictionaryEntry par in diccionario)
                {
                    e.Add(new XElement("Par", Elemento("Clave", par.Key, args[0], nivel + 1), Elemento("Valor", par.Value, args[1], nivel + 1)));
                }
                return e;
            }
            if (valor is IList lista)
            {
                Type elemento = Argumentos(tipo, typeof(IList<>))[0];
                foreach (object item in lista)
                {
                    e.Add(Elemento("Elemento", item, elemento, nivel + 1));
                }
                return e;
            }
            if (tipo != declarado)
            {
                e.SetAttributeValue("tipo", tipo.FullName);
            }
            foreach (PropertyInfo p in Propiedades(tipo))
            {
                object v = p.GetValue(valor);
                if (v != null && (EsEscalar(v.GetType()) || v is IList || v is IDictionary || v.GetType().Assembly == typeof(SerializadorXml).Assembly))
                {
                    e.Add(Elemento(p.Name, v, p.PropertyType, nivel + 1));
                }
            }
            return e;
        }

        private static object Valor(XElement e, Type declarado)
        {
            if (e.Attribute("nulo") != null)
            {
                return null;
            }
            string nombreTipo = (string)e.Attribute("tipo");
            Type tipo = nombreTipo == null ? declarado : BuscarTipo(nombreTipo);
            if (tipo == null)
            {
                return null;
            }
            if (EsEscalar(tipo))
            {
                return AlmacenBD.Convertir(e.Value, tipo);
            }
            if (tipo.IsArray)
            {
                IList elementos = (IList)Valor(e, typeof(List<>).MakeGenericType(tipo.GetElementType()));
                Array array = Array.CreateInstance(tipo.GetElementType(), elementos.Count);
                elementos.CopyTo(array, 0);
                return array;
            }
            if (tipo.IsInterface)
            {
                Type[] args = tipo.GetGenericArguments();
                tipo = args.Length == 2 ? typeof(Dictionary<,>).MakeGenericType(args) : typeof(List<>).MakeGenericType(args);
            }
            object objeto = Activator.CreateInstance(tipo, true);
            if (objeto is IDictionary diccionario)
            {
                Type[] args = Argumentos(tipo, typeof(IDictionary<,>));
                foreach (XElement par in e.Elements("Par"))
                {
                    diccionario[Valor(par.Element("Clave"), args[0])] = Valor(par.Element("Valor"), args[1]);
                }
            }
            else if (objeto is IList lista)
            {
                Type elemento = Argumentos(tipo, typeof(IList<>))[0];
                foreach (XElement item in e.Elements("Elemento"))
                {
                    lista.Add(Valor(item, elemento));
                }
            }
            else
            {
                foreach (XElement hijo in e.Elements())
                {
                    PropertyInfo p = Propiedades(tipo).FirstOrDefault(x => x.Name == hijo.Name.LocalName);
                    try
                    {
                        p?.SetValue(objeto, Valor(hijo, p.PropertyType));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return objeto;
        }

        private static IEnumerable<PropertyInfo> Propiedades(Type tipo)
        {
            return tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
        }

        private static Type[] Argumentos(Type tipo, Type generico)
        {
            Type interfaz = tipo.IsGenericType && tipo.GetGenericTypeDefinition() == generico ? tipo
                : tipo.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == generico);
            return interfaz?.GetGenericArguments() ?? new[] { typeof(object), typeof(object) };
        }

        private static bool EsEscalar(Type tipo)
        {
            tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            return tipo.IsPrimitive || tipo.IsEnum || tipo == typeof(string) || tipo == typeof(decimal)
                || tipo == typeof(DateTime) || tipo == typeof(TimeSpan) || tipo == typeof(Guid);
        }

        private static string Texto(object valor)
        {
            switch (valor)
            {
                case DateTime fecha:
                    return fecha.ToString("o", CultureInfo.InvariantCulture);
                case TimeSpan intervalo:
                    return intervalo.ToString("c", CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(valor, CultureInfo.InvariantCulture);
            }
        }

        private static Type BuscarTipo(string nombre)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(nombre)).FirstOrDefault(t => t != null);
        }
    }
}
