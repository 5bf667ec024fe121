// Stand-in for PGNucleo's PGCampoBusqueda (host framework): a search field of a report or search dialog, with its value and operator.
// A field named "@X" is a parameter replaced in the query text; any other field is a condition on the column it names.
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGCampoBusqueda
    {
        public enum TipoOperadorCampoBusqueda
        {
            Igual,
            MayorIgualQue,
            Personalizado
        }

        public string Campo { get; set; }
        public string Titulo { get; set; }
        public string TextoAyuda { get; set; }
        public bool Obligatorio { get; set; }
        public TipoOperadorCampoBusqueda Operador { get; set; }
        public object Valor { get; set; }

        public static PGCampoBusqueda InsertarDescripcion(PGCampoBusqueda campo, string descripcion)
        {
            campo.TextoAyuda = descripcion;
            return campo;
        }

        public bool EsParametro
        {
            get { return Campo != null && Campo.StartsWith("@"); }
        }

        public virtual bool TieneValor
        {
            get { return Valor != null && !(Valor is string s && s.Trim() == ""); }
        }

        public virtual string Texto
        {
            get { return Convert.ToString(Valor, CultureInfo.CurrentCulture); }
            set { Valor = string.IsNullOrWhiteSpace(value) ? null : value.Trim(); }
        }

        public virtual string CondicionSQL()
        {
            if (!TieneValor || EsParametro)
            {
                return null;
            }
            return Campo + (Operador == TipoOperadorCampoBusqueda.MayorIgualQue ? " >= " : " = ") + Literal(Valor);
        }

        public virtual string SustituirParametros(string sql)
        {
            return Sustituir(sql, Campo, TieneValor ? Valor : null);
        }

        public bool Cumple(DataRow fila)
        {
            if (!TieneValor || EsParametro || !fila.Table.Columns.Contains(Campo))
            {
                return true;
            }
            object valor = fila[Campo];
            return valor != DBNull.Value && CumpleValor(valor);
        }

        protected virtual bool CumpleValor(object valor)
        {
            if (Operador == TipoOperadorCampoBusqueda.MayorIgualQue)
            {
                return Convert.ToDecimal(valor, CultureInfo.InvariantCulture) >= Convert.ToDecimal(Valor, CultureInfo.InvariantCulture);
            }
            return string.Equals(Convert.ToString(valor, CultureInfo.InvariantCulture), Convert.ToString(Valor, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        protected static object LeerNumero(string texto)
        {
            if (int.TryParse(texto, out int entero))
            {
                return entero;
            }
            return decimal.TryParse(texto, out decimal d) ? (object)d : null;
        }

        protected static string Sustituir(string sql, string parametro, object valor)
        {
            return Regex.Replace(sql, Regex.Escape(parametro) + @"(?!\w)", Literal(valor).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        protected static string Literal(object valor)
        {
            switch (valor)
            {
                case null:
                    return "NULL";
                case string s:
                    return "'" + s.Replace("'", "''") + "'";
                case DateTime d:
                    return "'" + d.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
                case bool b:
                    return b ? "1" : "0";
                case Enum e:
                    return Convert.ToInt32(e).ToString(CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(valor, CultureInfo.InvariantCulture);
            }
        }
    }
}
